/*
 * Changes the company-data reference of a company document info or a company revision info as an
 * undoable command. Execute accepts only those two parent types: it stores the current reference,
 * installs the new one and builds a comment from the referenced company data's long names. Undo
 * puts the stored reference back. Any other parent type makes both return false.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetCompanyDataLink : Command
    {
        private VCompanyDataLink mOldCompanyDataLink;
        private readonly VCompanyDataLink mNewCompanyDataLink;
        private readonly VOdxElement mParent;

        public CmdSetCompanyDataLink(VOdxElement iParent, VCompanyDataLink iNewCompanyDataLink, ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewCompanyDataLink = iNewCompanyDataLink;
        }

        public override bool Execute()
        {
            if (mParent is VCompanyDocInfo)
            {
                mOldCompanyDataLink = ((VCompanyDocInfo)mParent).GetCompanyDataRef();
                ((VCompanyDocInfo)mParent).SetCompanyDataRef(mNewCompanyDataLink);
            }
            else if (mParent is VCompanyRevisionInfo)
            {
                mOldCompanyDataLink = ((VCompanyRevisionInfo)mParent).GetCompanyDataRef();
                ((VCompanyRevisionInfo)mParent).SetCompanyDataRef(mNewCompanyDataLink);
            }
            else return false;

            // This is reached only for the two supported parent types, so the comment always
            // describes a swap that took place.
            InitializeComment();

            return true;
        }
        public override bool Undo()
        {
            if (mParent is VCompanyDocInfo)
                ((VCompanyDocInfo)mParent).SetCompanyDataRef(mOldCompanyDataLink);
            else if (mParent is VCompanyRevisionInfo)
                ((VCompanyRevisionInfo)mParent).SetCompanyDataRef(mOldCompanyDataLink);
            else return false;

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of CompanyDataLink";
        }

        public override void InitializeComment()
        {
            Comment = String.Empty;
            // A missing reference, a reference without company data, and company data without a
            // long name all show as 'Empty Company Data Reference'. For example, an empty old
            // reference and a new one whose long name is X give 'Empty Company Data Reference->X'.
            if ((mOldCompanyDataLink == null) || (!mOldCompanyDataLink.HasCompanyData()) || (!mOldCompanyDataLink.GetCompanyData().HasLongName()))
                Comment += "Empty Company Data Reference";
            else Comment += mOldCompanyDataLink.GetCompanyData().LongName().GetBaseMember();

            if ((mNewCompanyDataLink == null) || (!mNewCompanyDataLink.HasCompanyData()) || (!mNewCompanyDataLink.GetCompanyData().HasLongName()))
                Comment += "-> Empty Company Data Reference";
            else Comment += "->" + mNewCompanyDataLink.GetCompanyData().LongName().GetBaseMember();
        }
    }
}
