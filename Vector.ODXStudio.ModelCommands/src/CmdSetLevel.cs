using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the Level property of a DTC element
    /// </summary>
    public class CmdSetLevel : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VDtc mParent;
        /// <summary>
        /// The Level property before
        /// </summary>
        private byte mOldValue;
        /// <summary>
        /// The Level property after
        /// </summary>
        private readonly byte mNewValue;
        /// <summary>
        /// The new IsEmptyValue property
        /// </summary>
        private readonly bool mNewEmptyValue;
        /// <summary>
        /// The IsEmptyValue property before
        /// </summary>
        private bool mOldEmptyValue;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetLevel"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewLevel">The new Level property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetLevel(VDtc iParent, byte iNewLevel, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewLevel;
            // This constructor sets a real level; the other one clears it.
            mNewEmptyValue = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetLevel"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetLevel(VDtc iParent, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            // mNewValue stays 0 here, and Execute uses ResetLevel instead of SetLevel.
            mNewEmptyValue = true;
        }

        /// <summary>
        /// Executes the command.
        /// Calls the model manipulation method
        /// </summary>
        /// <returns>True if the command executes successfully, false if command execution fails</returns>
        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // Presence is recorded separately because a byte cannot mark "no level"; without it,
            // Undo would write a level onto a DTC that had none.
            mOldEmptyValue = !mParent.HasLevel();
            // Read even when no level exists; that value is only used if mOldEmptyValue is false.
            mOldValue = mParent.GetLevel();

            if (!mNewEmptyValue)
            {
                mParent.SetLevel(mNewValue);
            }
            else
            {
                mParent.ResetLevel();
            }

            InitializeComment();
            return true;
        }

        /// <summary>
        /// Reverts the command.
        /// Calls the model manipulation method
        /// </summary>
        /// <returns>True if the command executes successfully, false if command execution fails</returns>
        public override bool Undo()
        {
            // Undo removes the level again if there was none before, instead of writing a leftover
            // value.
            if (!mOldEmptyValue)
            {
                mParent.SetLevel(mOldValue);
            }
            else
            {
                mParent.ResetLevel();
            }

            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of a DTC's Level";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // CommandName is overwritten here, replacing InitializeCommandName's text, so the
            // history shows "New", "Delete" or "Set DTC's Level".
            if (mOldEmptyValue)
            {
                CommandName = "New";
                // For a new level only the new value is shown, for example "3"; a change shows "1
                // -> 3".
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
                Comment = mOldValue
                        + " -> " + mNewValue;
            }

            CommandName += " DTC's Level";
        }
    }
}
