/*
 * Deletes one or more selection-table links from a VTableLinkCollection as an undoable command.
 * Execute removes each list entry that is a VTableLink. Undo walks the same list backwards and
 * adds each one back with Add, so restored links are appended at the end of the collection. Both
 * return false without changes when the collection or the list is null.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelSelectionTable : Command
    {
        private readonly List<VOdxElement> mSelectionTableList;
        private readonly VTableLinkCollection mSelectionTableCollection;

        public CmdDelSelectionTable(VTableLinkCollection iSelectionTableCollection, VTableLink iSelectionTable, ModelCategory iImpacts)
            : base(iSelectionTableCollection, iImpacts)
        {
            mSelectionTableCollection = iSelectionTableCollection;

            mSelectionTableList = new List<VOdxElement>();
            mSelectionTableList.Add(iSelectionTable);

            InitializeComment();
        }

        /// <summary>
        /// The list is stored by reference, not copied. Because it is typed as VOdxElement, it may
        /// hold entries of other types, which are skipped at run time.
        /// </summary>
        public CmdDelSelectionTable(VTableLinkCollection iSelectionTableCollection, List<VOdxElement> iSelectionTableList, ModelCategory iImpacts)
            : base(iSelectionTableCollection, iImpacts)
        {
            mSelectionTableCollection = iSelectionTableCollection;

            mSelectionTableList = iSelectionTableList;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mSelectionTableCollection == null)
            {
                return false;
            }
            if (mSelectionTableList == null)
            {
                return false;
            }

            // Entries that are not VTableLink (the as-cast yields null) are skipped without
            // failing, and an empty list still returns true.
            for (int rIndex = 0; rIndex < mSelectionTableList.Count; rIndex++)
            {
                VTableLink rSelectionTable = mSelectionTableList[rIndex] as VTableLink;
                if (rSelectionTable != null)
                {
                    mSelectionTableCollection.Remove(rSelectionTable);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mSelectionTableCollection == null)
            {
                return false;
            }
            if (mSelectionTableList == null)
            {
                return false;
            }

            for (int rIndex = mSelectionTableList.Count - 1; rIndex >= 0; rIndex--)
            {
                VTableLink rSelectionTable = mSelectionTableList[rIndex] as VTableLink;
                if (rSelectionTable != null)
                {
                    mSelectionTableCollection.Add(rSelectionTable);
                }
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            base.CommandName = "Delete";
        }

        /// <summary>
        /// The comment is set only for a non-empty list. Otherwise Comment keeps whatever value it
        /// already has.
        /// </summary>
        public override void InitializeComment()
        {
            if (mSelectionTableList != null && mSelectionTableList.Count > 0)
            {
                base.Comment = "SelectionTable(s)";
            }
            return;
        }
    }
}
