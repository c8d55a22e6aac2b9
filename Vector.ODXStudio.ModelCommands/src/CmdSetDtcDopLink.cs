/*
 * Undoable command that sets the DTC-DOP reference of either a DTC connector or a linked DTC DOP.
 * Execute saves the parent's current reference and then sets the new one; Undo sets the saved
 * reference back through the same type. Any other parent type makes both methods return false. The
 * comment is always empty, so it is set once in the constructor.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDtcDopLink : Command
    {
        /// <summary>
        /// Only Execute fills this; an Undo without a prior Execute would set null.
        /// </summary>
        private VDtcDopLink mOldDtcDopLink;
        private readonly VDtcDopLink mNewDtcDopLink;
        private readonly VOdxElement mParent;

        public CmdSetDtcDopLink(VOdxElement iParent, VDtcDopLink iNewDtcDopLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDtcDopLink = iNewDtcDopLink;

            // Safe to set here because the empty comment does not depend on what Execute captures.
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mParent is VDtcConnector)
            {
                // Read before the setter so Undo can restore it.
                mOldDtcDopLink = ((VDtcConnector)mParent).GetDtcDopRef();
                ((VDtcConnector)mParent).SetDtcDopRef(mNewDtcDopLink);
            }
            else if (mParent is VLinkedDtcDop)
            {
                mOldDtcDopLink = ((VLinkedDtcDop)mParent).GetDtcDopRef();
                ((VLinkedDtcDop)mParent).SetDtcDopRef(mNewDtcDopLink);
            }
            else
            {
                // Unsupported parent: nothing is saved or changed.
                return false;
            }
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VDtcConnector)
            {
                ((VDtcConnector)mParent).SetDtcDopRef(mOldDtcDopLink);
            }
            else if (mParent is VLinkedDtcDop)
            {
                ((VLinkedDtcDop)mParent).SetDtcDopRef(mOldDtcDopLink);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of DtcDopLink";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
}
