using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the Offset property of a DynamicLengthField element
    /// </summary>
    public class CmdSetOffset : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VDynamicLengthField mParent;
        /// <summary>
        /// The Offset property before
        /// </summary>
        private uint mOldValue;
        /// <summary>
        /// The Offset property after
        /// </summary>
        private readonly uint mNewValue;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetOffset"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewValue">The new Offset property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetOffset(VDynamicLengthField iParent, uint iNewValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewValue;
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

            // The old offset is read first so Undo can restore it; the offset is unsigned and
            // always has a value.
            mOldValue = mParent.GetOffset();
            mParent.SetOffset(mNewValue);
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
            // Undo assumes a prior successful Execute; it has no null guard.
            mParent.SetOffset(mOldValue);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            // The name is fixed and does not include the field's name, unlike the similar
            // commands.
            CommandName = "Setting of a DynamiclengthField's Offset";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // For example, changing 0 to 8 gives "0 -> 8".
            Comment = mOldValue.ToString() + " -> " + mNewValue.ToString();
        }
    }
}
