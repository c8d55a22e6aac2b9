/*
 * Replaces all company doc infos of an admin-data element as an undoable command. Execute first
 * clones the current collection against the same parent, then empties the live collection and
 * refills it from the new collection. Undo refills it from the clone in the same way.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetCompanyDocInfoCollection : Command
    {
        private VCompanyDocInfoCollection mOldCompanyDocInfoCollection;
        private readonly VCompanyDocInfoCollection mNewCompanyDocInfoCollection;
        private readonly VAdminData mParent;

        public CmdSetCompanyDocInfoCollection(VAdminData iParent, VCompanyDocInfoCollection iNewCompanyDocInfoCollection, ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewCompanyDocInfoCollection = iNewCompanyDocInfoCollection;
            InitializeComment();
        }

        public override bool Execute()
        {
            // The clone must be taken before copying, because the copy empties the live collection
            // the snapshot is read from.
            mOldCompanyDocInfoCollection = mParent.CompanyDocInfoCollection().Clone(mParent);
            CopyCompanyDocInfos2AdminData(mNewCompanyDocInfoCollection);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            CopyCompanyDocInfos2AdminData(mOldCompanyDocInfoCollection);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing the 'Company Doc Infos' in dialog window";
        }

        public override void InitializeComment()
        {
            Comment = "";
        }

        private void CopyCompanyDocInfos2AdminData(VCompanyDocInfoCollection sourceCompanyDocInfoCollection)
        {
            // Removing index 0 until Count is 0 clears the parent's collection entry by entry
            // rather than replacing it.
            while (mParent.CompanyDocInfoCollection().Count() > 0)
            {
                mParent.CompanyDocInfoCollection().RemoveAt(0);
            }

            // A null source leaves the collection empty.
            if (sourceCompanyDocInfoCollection != null)
            {
                foreach (VCompanyDocInfo companyDocInfo in sourceCompanyDocInfoCollection)
                {
                    mParent.CompanyDocInfoCollection().Add(companyDocInfo);
                }
            }
        }
    }
}
