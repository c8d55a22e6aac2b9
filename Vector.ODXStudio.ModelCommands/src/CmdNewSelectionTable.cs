/*
 * Adds one selection-table link to a VTableLinkCollection as an undoable command. Execute first
 * sets the element's ODX tag to match the kind of link it holds, then appends it; Undo removes it
 * again.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewSelectionTable : Command
    {
        private readonly VTableLinkCollection mTableLinkCollection;
        private readonly VTableLink mSelectionTable;

        public CmdNewSelectionTable(VTableLinkCollection iTableLinkCollection, VTableLink iSelectionTable,
                                    ModelCategory impacts)
            : base(iTableLinkCollection, impacts)
        {
            mTableLinkCollection = iTableLinkCollection;
            mSelectionTable = iSelectionTable;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mTableLinkCollection == null)
            {
                return false;
            }

            if (mSelectionTable == null)
            {
                return false;
            }

            // A VSnref link gets SN_SNREF. Any other link, including a null one (for which the
            // is-test is false), gets SN_TABLE_SNREF.
            if (mSelectionTable.GetLink() is VSnref)
            {
                mSelectionTable.SetOdxTag(VOdxTagEnum.SN_SNREF);
            }
            else
            {
                mSelectionTable.SetOdxTag(VOdxTagEnum.SN_TABLE_SNREF);
            }
            
            mTableLinkCollection.Add(mSelectionTable);
            return true;
        }

        public override bool Undo()
        {
            if (mTableLinkCollection == null)
            {
                return false;
            }

            // Only the element is removed. The tag that Execute set stays on it.
            mTableLinkCollection.Remove(mSelectionTable);

            return true;
        }

        public override void InitializeCommandName()
        {
            base.CommandName = "New";
        }

        public override void InitializeComment()
        {
            base.Comment = "SelectionTable";
        }
    }
}
