/*
 * Undoable command that replaces the complete company revision info collection of a VDocRevision.
 * Execute stores the collection returned by Clone of the current entries, clears the live
 * collection and adds every entry of the new source. Undo clears it again and adds the stored
 * entries back.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Change an complete company revision info collection in the document revision
    /// </summary>
    public class CmdSetCompanyRevisionInfoCollection : Command
    {
        /// <summary>
        /// Only set by Execute, so Undo must follow a prior Execute.
        /// </summary>
        private VCompanyRevisionInfoCollection mOldCompanyRevisionInfoCollection;
        private readonly VCompanyRevisionInfoCollection mNewCompanyRevisionInfoCollection;
        private readonly VDocRevision mParent;

        public CmdSetCompanyRevisionInfoCollection(VDocRevision iParent, VCompanyRevisionInfoCollection iNewCompanyRevisionInfoCollection, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewCompanyRevisionInfoCollection = iNewCompanyRevisionInfoCollection;
        }

        public override bool Execute()
        {
            // Taken before the live collection is emptied; with 2 existing entries and 3 new ones,
            // Execute leaves the 3 and Undo refills the collection from this clone.
            mOldCompanyRevisionInfoCollection = mParent.CompanyRevisionInfoCollection().Clone(mParent);
            CopyCompanyDocInfos2DocRevision(mNewCompanyRevisionInfoCollection);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            CopyCompanyDocInfos2DocRevision(mOldCompanyRevisionInfoCollection);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing the \'Company Revision Infos\' in dialog window";
        }

        public override void InitializeComment()
        {
            Comment = "";
        }

        /// <summary>
        /// Copy the inner structures into the parent
        /// </summary>
        /// <param name="sourceCompanyRevisionInfoCollection">the source</param>
        private void CopyCompanyDocInfos2DocRevision(VCompanyRevisionInfoCollection sourceCompanyRevisionInfoCollection)
        {
            // Empties the collection by repeatedly removing index 0 until Count() reports zero.
            while (mParent.CompanyRevisionInfoCollection().Count() > 0)
            {
                mParent.CompanyRevisionInfoCollection().RemoveAt(0);
            }

            // With a null source the collection simply stays empty.
            if (sourceCompanyRevisionInfoCollection != null)
            {
                foreach (VCompanyRevisionInfo companyRevisionInfoInCol in sourceCompanyRevisionInfoCollection)
                {
                    // Each source entry is added in iteration order.
                    mParent.CompanyRevisionInfoCollection().Add(companyRevisionInfoInCol);
                }
            }
        }
    }
}
