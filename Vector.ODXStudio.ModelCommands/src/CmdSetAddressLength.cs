using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting the address length property
    /// </summary>
    public class CmdSetAddressLength : Command
    {
        private uint mOldValue;
        private readonly uint mNewValue;
        /// <summary>
        /// True when this command removes the address length instead of setting a value; it is
        /// chosen by which constructor is used.
        /// </summary>
        private readonly bool mNewEmptyValue;
        private bool mOldEmptyValue;
        private readonly VFlashdata mParent;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetAddressLength"/> class.
        /// </summary>
        /// <param name="iParent">The VFlashdata object whose address length property should be changed.</param>
        /// <param name="iNewAddressLength">The integer value of the new address length.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdSetAddressLength(VFlashdata iParent, uint iNewAddressLength, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewAddressLength;
            mNewEmptyValue = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetAddressLength"/> class.
        /// </summary>
        /// <param name="iParent">The VFlashdata object whose address length property should be deleted (! reseted !).</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdSetAddressLength(VFlashdata iParent, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            // mNewValue stays 0 in this constructor; only the comment text for the set case would
            // read it.
            mNewEmptyValue = true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }
            // Records whether a value was present before, so Undo can remove it again instead of
            // writing back a number.
            mOldEmptyValue = !mParent.HasAddressLength();
            // The old value is read even when none is present; Undo ignores it in that case.
            mOldValue = mParent.GetAddressLength();
            if (!mNewEmptyValue)
            {
                mParent.SetAddressLength(mNewValue);
            }
            else
            {
                mParent.ResetAddressLength();
            }
            // Rebuilt after execution, because the name and comment depend on the old state
            // captured just above.
            InitializeComment();
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            // Undo has no null check on mParent; it relies on a successful Execute.
            if (!mOldEmptyValue)
            {
                mParent.SetAddressLength(mOldValue);
            }
            else
            {
                mParent.ResetAddressLength();
            }
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeCommandName"/>
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of a Flashdata's Address Length";
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeComment"/>
        /// </summary>
        public override void InitializeComment()
        {
            // If there was no value before, the entry is named "New" even when this command is
            // itself a reset; that case is checked before the delete case.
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
                // Example: changing 2 to 4 gives "Set Flashdata's Address Length" with the comment
                // "2 -> 4".
                Comment = mOldValue + " -> " + mNewValue;
            }
            CommandName = CommandName + " Flashdata's Address Length";
        }
    }
}
