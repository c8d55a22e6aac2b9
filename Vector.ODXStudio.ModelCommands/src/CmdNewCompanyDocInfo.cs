/*
 * Adds one company document information entry to its collection as an undoable command. Execute
 * returns false when either the collection or the entry is null, and otherwise adds it. Undo
 * removes the same instance and checks only the collection. The Comment is a fixed label.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdNewCompanyDocInfo

    public class CmdNewCompanyDocInfo : Command
    {
        private readonly VCompanyDocInfo mCompanyDocInfo;
        private readonly VCompanyDocInfoCollection mCompanyDocInfoCollection;

        public CmdNewCompanyDocInfo(VCompanyDocInfoCollection iCompanyDocInfoCollection, VCompanyDocInfo companyDocInfo, ModelCategory iImpacts)
            : base(iCompanyDocInfoCollection, iImpacts)
        {
            mCompanyDocInfoCollection = iCompanyDocInfoCollection;
            mCompanyDocInfo = companyDocInfo;

            // Placed after the field assignments, though the comment it sets is a fixed label that
            // reads no field.
            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mCompanyDocInfoCollection == null)
            {
                return false;
            }

            // A null document info is rejected here, while Undo checks only the collection.
            if (mCompanyDocInfo == null)
            {
                return false;
            }

            mCompanyDocInfoCollection.Add(mCompanyDocInfo);

            return true;
        }

        public override bool Undo()
        {
            if (mCompanyDocInfoCollection == null)
            {
                return false;
            }

            mCompanyDocInfoCollection.Remove(mCompanyDocInfo);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Company Document Information";
        }

        #endregion
    }

    #endregion
}
