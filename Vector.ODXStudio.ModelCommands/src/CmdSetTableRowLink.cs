/*
 * Changes the table-row link of an ODX element as an undoable command, with one branch per element
 * kind. For a VRowWrapperCollection it swaps a single entry in place. The old link must come
 * through the four-argument constructor; Execute puts the new link at the old link's index, and
 * Undo finds the new link and puts the old one back. For VTableEntry, the short-name reference
 * types and VTableRowConnector, Execute reads the current link before setting the new one, and
 * Undo sets it back. A VTableKey keeps its previous choice value in a separate field. Other types
 * return false.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{

    public class CmdSetTableRowLink : Command
    {
        private VTableRowLink mOldTableRowLink;
        /// <summary>
        /// Kept apart because the table key returns a choice interface rather than a VTableRowLink.
        /// </summary>
        private IOdxlinkToTableSnrefToTableTableRowLinkChoice mOldTableKeyChoice;
        private readonly VTableRowLink mNewTableRowLink;
        private readonly VOdxElement mParent;

        public CmdSetTableRowLink(VOdxElement iParent, VTableRowLink iNewTableRowLink, ModelCategory iImpacts) :
            base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewTableRowLink = iNewTableRowLink;

            InitializeComment();
        }

        /// <summary>
        /// Required for the VRowWrapperCollection case, which cannot look up the old link by
        /// itself; the other branches overwrite mOldTableRowLink in Execute.
        /// </summary>
        public CmdSetTableRowLink(VOdxElement iParent, VTableRowLink iNewTableRowLink, VTableRowLink iOldTableRowLink, ModelCategory iImpacts) :
            base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewTableRowLink = iNewTableRowLink;
            mOldTableRowLink = iOldTableRowLink;

            InitializeComment();
        }

        public override bool Execute()
        {
            // The collection branch is tested first and returns on its own, without reaching the
            // shared return at the end.
            if (mParent is VRowWrapperCollection)
            {
                // Without both links, there is nothing to locate or to put in its place.
                if (mOldTableRowLink == null)
                {
                    return false;
                }

                if (mNewTableRowLink == null)
                {
                    return false;
                }

                // A negative index means the old link is not in the collection. If it sits at
                // index 2, entry 2 is replaced by the new link.
                int indexOfOldTableRowLink = (mParent as VRowWrapperCollection).IndexOf(mOldTableRowLink);

                if (indexOfOldTableRowLink < 0)
                {
                    return false;
                }

                (mParent as VRowWrapperCollection)[indexOfOldTableRowLink] = mNewTableRowLink;

                return true;
            }
            else if (mParent is VTableEntry)
            {
                // VTableEntry uses the TableRowRef accessors; the following branches use
                // TableRowSnref.
                mOldTableRowLink = (mParent as VTableEntry).GetTableRowRef();
                (mParent as VTableEntry).SetTableRowRef(mNewTableRowLink);
            }
            else if (mParent is VOdxlinkToTable)
            {
                mOldTableRowLink = (mParent as VOdxlinkToTable).GetTableRowSnref();
                (mParent as VOdxlinkToTable).SetTableRowSnref(mNewTableRowLink);
            }
            else if (mParent is VSnrefToTable)
            {
                mOldTableRowLink = (mParent as VSnrefToTable).GetTableRowSnref();
                (mParent as VSnrefToTable).SetTableRowSnref(mNewTableRowLink);
            }
            else if (mParent is VSnrefToTablerow)
            {
                mOldTableRowLink = (mParent as VSnrefToTablerow).GetTableRowSnref();
                (mParent as VSnrefToTablerow).SetTableRowSnref(mNewTableRowLink);
            }
            else if (mParent is VTableRowConnector)
            {
                mOldTableRowLink = (mParent as VTableRowConnector).GetTableRowSnref();
                (mParent as VTableRowConnector).SetTableRowSnref(mNewTableRowLink);
            }
            else if (mParent is VTableKey)
            {
                // The table key holds a choice value, which is kept whole, whatever it holds.
                mOldTableKeyChoice = (mParent as VTableKey).GetOdxlinkToTableSnrefToTableTableRowRefChoice();
                (mParent as VTableKey).SetOdxlinkToTableSnrefToTableTableRowRefChoice(mNewTableRowLink);
            }
            else
            {
                return false;
            }

            return true;
        }

        public override bool Undo()
        {
            if (mParent is VRowWrapperCollection)
            {
                if (mOldTableRowLink == null)
                {
                    return false;
                }

                if (mNewTableRowLink == null)
                {
                    return false;
                }

                // The new link is looked up because Execute put it where the old one was. If the
                // collection changed since then and the new link is no longer there, Undo fails
                // without changing anything.
                int indexOfNewTableRowLink = (mParent as VRowWrapperCollection).IndexOf(mNewTableRowLink);

                if (indexOfNewTableRowLink < 0)
                {
                    return false;
                }

                (mParent as VRowWrapperCollection)[indexOfNewTableRowLink] = mOldTableRowLink;

                return true;
            }
            else if (mParent is VTableEntry)
            {
                (mParent as VTableEntry).SetTableRowRef(mOldTableRowLink);
            }
            else if (mParent is VOdxlinkToTable)
            {
                (mParent as VOdxlinkToTable).SetTableRowSnref(mOldTableRowLink);
            }
            else if (mParent is VSnrefToTable)
            {
                (mParent as VSnrefToTable).SetTableRowSnref(mOldTableRowLink);
            }
            else if (mParent is VSnrefToTablerow)
            {
                (mParent as VSnrefToTablerow).SetTableRowSnref(mOldTableRowLink);
            }
            else if (mParent is VTableRowConnector)
            {
                (mParent as VTableRowConnector).SetTableRowSnref(mOldTableRowLink);
            }
            else if (mParent is VTableKey)
            {
                (mParent as VTableKey).SetOdxlinkToTableSnrefToTableTableRowRefChoice(mOldTableKeyChoice);
            }
            else
            {
                // Unsupported types were rejected by Execute too, so there is nothing to restore.
                return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of TableRow Link";
        }

        public override void InitializeComment()
        {
            Comment = String.Empty;
        }
    }
}
