using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the Origin property of a SwVariable element
    /// </summary>
    public class CmdSetOrigin : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VSwVariable mParent;
        /// <summary>
        /// The Origin property before
        /// </summary>
        private string mOldValue;
        /// <summary>
        /// The Origin property after
        /// </summary>
        private readonly string mNewValue;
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
        /// Initializes a new instance of the <see cref="CmdSetOrigin"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewValue">The new Origin property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetOrigin(VSwVariable iParent, string iNewValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewValue;
            // Both null and "" count as clearing, so either one resets the origin instead of
            // storing an empty string.
            mNewEmptyValue = string.IsNullOrEmpty(mNewValue);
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

            // HasOrigin, not a null test on the value, decides whether Undo sets or resets.
            mOldEmptyValue = !mParent.HasOrigin();
            mOldValue = mParent.GetOrigin();
            if (!mNewEmptyValue)
            {
                mParent.SetOrigin(mNewValue);
            }
            else
            {
                mParent.ResetOrigin();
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
            if (!mOldEmptyValue)
            {
                // Restores only an origin that existed; otherwise the origin is removed again.
                mParent.SetOrigin(mOldValue);
            }
            else
            {
                mParent.ResetOrigin();
            }

            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of a SW-Variable's Origin";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // This overwrites the fixed name from InitializeCommandName with "New", "Delete" or
            // "Set" plus the variable's name.
            if (mOldEmptyValue)
            {
                CommandName = "New";
                // On "New" only the new text is shown; on "Delete" only the old text is shown.
                Comment = mNewValue;
            }
            else if (mNewEmptyValue)
            {
                CommandName = "Delete";
                Comment = mOldValue;
            }
            else
            {
                CommandName = "Set";
                Comment = mOldValue
                        + " -> " + mNewValue;
            }

            CommandName += " SW-Variable's '" + ModelHelpers.GetLongShortName(mParent) + "' Origin";
        }
    }
}
