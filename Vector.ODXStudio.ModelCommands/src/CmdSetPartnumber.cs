using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the Partnumber property of a SessionDesc element
    /// </summary>
    public class CmdSetPartnumber : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VSessionDesc mParent;
        /// <summary>
        /// The Partnumber property before
        /// </summary>
        private string mOldValue;
        /// <summary>
        /// The Partnumber property after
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
        /// Initializes a new instance of the <see cref="CmdSetPartnumber"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewValue">The new Partnumber property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetPartnumber(VSessionDesc iParent, string iNewValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewValue;
            // Null and "" both mean clear, so an empty part number is reset rather than stored.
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

            // HasPartnumber decides presence; mOldValue alone would not tell Undo whether to set
            // or reset.
            mOldEmptyValue = !mParent.HasPartnumber();
            mOldValue = mParent.GetPartnumber();
            if (!mNewEmptyValue)
            {
                mParent.SetPartnumber(mNewValue);
            }
            else
            {
                mParent.ResetPartnumber();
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
                // Restores the earlier part number only if one existed; otherwise Undo removes it
                // again.
                mParent.SetPartnumber(mOldValue);
            }
            else
            {
                mParent.ResetPartnumber();
            }

            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of a Session Desc's Partnumber";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // "New" is checked first, so clearing a missing part number is named "New" with a null
            // Comment.
            if (mOldEmptyValue)
            {
                CommandName = "New";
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

            // For example "Set Session Desc's 'S1' Partnumber".
            CommandName += " Session Desc's '" + ModelHelpers.GetLongShortName(mParent) + "' Partnumber";
        }
    }
}
