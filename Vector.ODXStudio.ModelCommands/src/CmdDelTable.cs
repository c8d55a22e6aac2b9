/*
 * Deletes tables from a table collection as an undoable command and names the deleted tables in
 * its Comment. Each constructor stores the collection and a table list, then builds Comment from
 * the tables' long-short names. Execute removes every entry that is a VTable in list order. Undo
 * adds them back from the last entry to the first. Both methods return false without acting if the
 * collection or list is null.
 */
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdDelTable.
    /// </summary>
    public class CmdDelTable
        : Command
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelTable(VTableCollection iTableCollection, VTable iTable, ModelCategory iImpacts)
            : base(iTableCollection, iImpacts)
        {
            // Wrapping the single table in a new list lets the command use one list-based path for
            // every operation.
            mTableCollection = iTableCollection;
            mTableList = new List<VQualified>();
            mTableList.Add(iTable);
            InitializeComment();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelTable(VTableCollection iTableCollection, List<VQualified> iTableList, ModelCategory iImpacts)
            : base(iTableCollection, iImpacts)
        {
            mTableCollection = iTableCollection;
            // The list reference is shared with the caller rather than copied, so later changes to
            // it by the caller affect Execute and Undo.
            mTableList = iTableList;
            InitializeComment();
        }

        #endregion

        #region StandardCommands

        public override bool Execute()
        {
            if (mTableCollection == null)
                return false;
            if (mTableList == null)
                return false;
            for (int i = 0; i < mTableList.Count; i++)
            {
                // Non-VTable entries in the VQualified list cast to null and are skipped; the
                // method returns true even if nothing was removed.
                VTable tmpTable = mTableList[i] as VTable;
                if (tmpTable != null)
                {
                    mTableCollection.Remove(tmpTable);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mTableCollection == null)
                return false;
            if (mTableList == null)
                return false;
            // Adding back in reverse list order undoes Execute's forward removals step by step.
            for (int i = mTableList.Count - 1; i >= 0; i--)
            {
                VTable tmpTable = mTableList[i] as VTable;
                if (tmpTable != null)
                {
                    mTableCollection.Add(tmpTable);
                }
            }
            return true;
        }

        #endregion

        #region Initialize Command

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // A null or empty list leaves Comment untouched.
            if ((mTableList != null) && (mTableList.Count > 0))
            {
                if (mTableList.Count == 1)
                {
                    Comment = "Table '" + ModelHelpers.GetLongShortName(mTableList[0]) + "'";
                }
                else
                {
                    // Comment is reset so the emptiness test can spot the first table; e.g. tables
                    // named X, Y and Z give "Tables 'X', 'Y', 'Z'".
                    Comment = string.Empty;
                    for (int i = 0; i < mTableList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Comment) == true)
                        {
                            Comment = "Tables '" + ModelHelpers.GetLongShortName(mTableList[i]) + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mTableList[i]) + "'";
                        }
                    }
                }
            }
        }

        #endregion

        #region My Attributes

        private readonly List<VQualified> mTableList;

        private readonly VTableCollection mTableCollection;

        #endregion
    }
}
