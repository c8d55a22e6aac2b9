/*
 * Sets or clears a physical segment's block size as a reversible model edit; which constructor was
 * used decides between a concrete value and a reset. Execute records whether a size existed and
 * its value before changing it, and Undo restores that state. The command name and comment are
 * built from the recorded state, so they are only meaningful after Execute.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetBlockSize : Command
    {
        #region fields
        uint mOldValue;
        readonly uint mNewValue;
        readonly bool mNewEmptyValue;
        /// <summary>
        /// Filled by Execute: true when the segment had no block size beforehand, which makes Undo
        /// reset instead of restoring mOldValue.
        /// </summary>
        bool mOldEmptyValue;
        readonly VPhysSegment mParent;
        #endregion

        public CmdSetBlockSize(VPhysSegment iParent, uint iNewValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewValue;
            mNewEmptyValue = false;
        }

        public CmdSetBlockSize(VPhysSegment iParent, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewEmptyValue = true;
        }

        public override bool Execute()
        {
            if (mParent == null)
            return false;

            // Both reads must come before the set or reset below, otherwise Undo would capture the
            // new state.
            mOldEmptyValue = !mParent.HasBlockSize();
            mOldValue = mParent.GetBlockSize();

            if (!mNewEmptyValue)
            {
                mParent.SetBlockSize(mNewValue);
            }
            else
            {
                mParent.ResetBlockSize();
            }

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            if (!mOldEmptyValue)
            {
                mParent.SetBlockSize(mOldValue);
            }
            else
            {
                mParent.ResetBlockSize();
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of a Physical Segment's BlockSize";
        }

        public override void InitializeComment()
        {
            // Example: old size 4 and new 8 give "Set Physical Segment's BlockSize" with comment
            // "4 -> 8"; no previous size and new 8 give "New Physical Segment's BlockSize" with
            // comment "8".
            if (mOldEmptyValue)
            {
                CommandName = "New";
                Comment = mNewValue.ToString();
            }
            else if (mNewEmptyValue)
            {
                CommandName = "Delete";
                Comment = mOldValue.ToString();
            }
            else
            {
                CommandName = "Set";
                Comment = mOldValue + " -> " + mNewValue;
            }
            CommandName += " Physical Segment's BlockSize";
        }
    }
}
