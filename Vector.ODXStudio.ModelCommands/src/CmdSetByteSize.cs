/*
 * Undoable command that either sets a basic structure's byte size to a given number or clears it,
 * depending on which constructor built it. Execute first records whether a byte size was present
 * and what its value was, then changes it. Undo restores exactly that record, so it only makes
 * sense after Execute has run. The command name and comment are built after Execute, because both
 * depend on the recorded old state.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region BasicStructure's ByteSize
    public class CmdSetByteSize : Command
    {
        private readonly uint mNewValue;
        /// <summary>
        /// True when the command clears the byte size instead of setting it; only the second
        /// constructor sets it to true.
        /// </summary>
        private readonly bool mNewEmptyValue;
        private uint mOldValue;
        /// <summary>
        /// Recorded in Execute: true when the parent had no byte size before, so that Undo resets
        /// it instead of writing mOldValue back.
        /// </summary>
        private bool mOldEmptyValue;
        private readonly VBasicStructure mParent;

        public CmdSetByteSize(VBasicStructure iParent, uint iNewValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewValue;
            mNewEmptyValue = false;
        }
        public CmdSetByteSize(VBasicStructure iParent, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewEmptyValue = true;
        }

        public override bool Execute()
        {
            if (mParent == null)
                return false;

            // The old state is read before the change; the old value is read even when no byte
            // size is present, but it is only used when mOldEmptyValue is false.
            mOldEmptyValue = !mParent.HasByteSize();
            mOldValue = mParent.GetByteSize();

            if (!mNewEmptyValue)
                mParent.SetByteSize(mNewValue);
            else
                mParent.ResetByteSize();

            // Built after the change because the name and comment depend on mOldEmptyValue and
            // mOldValue.
            InitializeComment();

            return true;
        }
        public override bool Undo()
        {
            if (!mOldEmptyValue)
                mParent.SetByteSize(mOldValue);
            else
                mParent.ResetByteSize();

            return true;
        }

        public override void InitializeCommandName()
        {
            // Prefix choice: no previous size gives "New" even when clearing; otherwise clearing
            // gives "Delete" and anything else gives "Set".
            if (mOldEmptyValue)
                CommandName = "New";
            else
                if (mNewEmptyValue)
                    CommandName = "Delete";
                else
                    CommandName = "Set";

            // The type checks run in this order, and the first one that matches fixes the suffix.
            if (mParent is VEnvData)
                CommandName += " EnvData's ByteSize";
            else
                if (mParent is VStructure)
                    CommandName += " Structure's ByteSize";
                else
                    CommandName += " BasicStructure's ByteSize";
        }
        public override void InitializeComment()
        {
            InitializeCommandName();

            // Example: old 4 and new 8 give "4 -> 8"; with no previous size only the new value is
            // shown, and when clearing only the old value is shown.
            if (mOldEmptyValue)
                Comment = mNewValue.ToString();
            else
                if (mNewEmptyValue)
                    Comment = mOldValue.ToString();
                else
                    Comment = mOldValue + " -> " + mNewValue;
        }
    }
    #endregion
}
