/*
 * Undoable command that replaces one state reference on a state chart or a state transition,
 * chosen by the tag passed in. A state chart accepts only the start-state tag, and a transition
 * accepts the source or target tag. Any other pairing makes Execute and Undo return false without
 * touching the model. Execute stores the current reference before writing the new one, and Undo
 * writes it back through the matching branch.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region StartStateSnref
    public class CmdSetStateLink : Command
    {
        private VStateLink mOldStateLink;
        private readonly VStateLink mNewStateLink;
        private readonly VOdxElement mParent;
        /// <summary>
        /// Selects which reference is changed; it must match the parent's type as checked in
        /// Execute.
        /// </summary>
        private readonly VOdxTagEnum mTag;

        public CmdSetStateLink(VOdxElement iParent, VStateLink iNewStateLink, VOdxTagEnum tag, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewStateLink = iNewStateLink;
            mTag = tag;

            InitializeComment();
        }

        public override bool Execute()
        {
            // Example: a VStateTransition with TARGET_SNREF skips the first two branches and swaps
            // the target reference, while a VStateChart with SOURCE_SNREF falls through to false.
            if (mParent is VStateChart && mTag == VOdxTagEnum.STARTSTATE_SNREF)
            {
                mOldStateLink = ((VStateChart)mParent).GetStartStateSnref();
                ((VStateChart)mParent).SetStartStateSnref(mNewStateLink);
            }
            else if (mParent is VStateTransition && mTag == VOdxTagEnum.SOURCE_SNREF)
            {
                mOldStateLink = ((VStateTransition)mParent).GetSourceSnref();
                ((VStateTransition)mParent).SetSourceSnref(mNewStateLink);
            }
            else if (mParent is VStateTransition && mTag == VOdxTagEnum.TARGET_SNREF)
            {
                mOldStateLink = ((VStateTransition)mParent).GetTargetSnref();
                ((VStateTransition)mParent).SetTargetSnref(mNewStateLink);
            }
            else
                return false;

            return true;
        }
        public override bool Undo()
        {
            // The branches mirror Execute, so the value recorded there goes back into the same
            // slot.
            if (mParent is VStateChart && mTag == VOdxTagEnum.STARTSTATE_SNREF)
            {
                ((VStateChart)mParent).SetStartStateSnref(mOldStateLink);
            }
            else if (mParent is VStateTransition && mTag == VOdxTagEnum.SOURCE_SNREF)
            {
                ((VStateTransition)mParent).SetSourceSnref(mOldStateLink);
            }
            else if (mParent is VStateTransition && mTag == VOdxTagEnum.TARGET_SNREF)
            {
                ((VStateTransition)mParent).SetTargetSnref(mOldStateLink);
            }
            else
                return false;

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of StateLink";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
    #endregion
}
