/*
 * Replaces the table link held by one of four element kinds as an undoable command.
 * VTableRowConnector and VOdxlinkToTable keep it as a table reference, while VSnrefToTablerow and
 * VSnrefToTable keep it as a table short-name reference. Types are tested in order and the first
 * match wins. Execute records the previous link and sets the new one, and Undo writes the previous
 * link back. Other element types make both methods return false. The comment stays empty.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetTableLink : Command
    {
        /// <summary>
        /// Filled only by Execute, so Undo before Execute writes null.
        /// </summary>
        private VTableLink mOldTableLink;
        private VTableLink mNewTableLink;
        private readonly VOdxElement mParent;

        public CmdSetTableLink(VOdxElement iParent, VTableLink iNewTableLink, ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewTableLink = iNewTableLink;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mParent is VTableRowConnector)
            {
                mOldTableLink = (mParent as VTableRowConnector).GetTableRef();
                (mParent as VTableRowConnector).SetTableRef(mNewTableLink);
            }
            else if (mParent is VOdxlinkToTable)
            {
                mOldTableLink = (mParent as VOdxlinkToTable).GetTableRef();
                (mParent as VOdxlinkToTable).SetTableRef(mNewTableLink);
            }
            else if (mParent is VSnrefToTablerow)
            {
                // The two short-name reference types use the TableSnref accessors instead of
                // TableRef.
                mOldTableLink = (mParent as VSnrefToTablerow).GetTableSnref();
                (mParent as VSnrefToTablerow).SetTableSnref(mNewTableLink);
            }
            else if (mParent is VSnrefToTable)
            {
                mOldTableLink = (mParent as VSnrefToTable).GetTableSnref();
                (mParent as VSnrefToTable).SetTableSnref(mNewTableLink);
            }
            else
            {
                // Unsupported types leave the model untouched, and Undo rejects them the same way.
                return false;
            }

            return true;
        }

        public override bool Undo()
        {
            if (mParent is VTableRowConnector)
            {
                (mParent as VTableRowConnector).SetTableRef(mOldTableLink);
            }
            else if (mParent is VOdxlinkToTable)
            {
                (mParent as VOdxlinkToTable).SetTableRef(mOldTableLink);
            }
            else if (mParent is VSnrefToTablerow)
            {
                (mParent as VSnrefToTablerow).SetTableSnref(mOldTableLink);
            }
            else if (mParent is VSnrefToTable)
            {
                (mParent as VSnrefToTable).SetTableSnref(mOldTableLink);
            }
            else
            {
                return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of TableLink";
        }

        public override void InitializeComment()
        {
            Comment = String.Empty;
        }
    }
}
