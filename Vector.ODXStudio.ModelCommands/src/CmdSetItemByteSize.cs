using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the ItemByteSize property of a StaticField element
    /// </summary>
    public class CmdSetItemByteSize : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VStaticField mParent;
        /// <summary>
        /// The ItemByteSize property before
        /// </summary>
        private uint mOldValue;
        /// <summary>
        /// The ItemByteSize property after
        /// </summary>
        private readonly uint mNewValue;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetItemByteSize"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewValue">The new ItemByteSize property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetItemByteSize(VStaticField iParent, uint iNewValue, ModelCategory iImpacts)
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

            // The old size is captured first so Undo can put it back; the value is unsigned, so it
            // is never negative.
            mOldValue = mParent.GetItemByteSize();
            mParent.SetItemByteSize(mNewValue);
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
            // Undo assumes a prior successful Execute; with a null parent this call throws instead
            // of returning false.
            mParent.SetItemByteSize(mOldValue);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Set StaticField's '" + ModelHelpers.GetLongShortName(mParent) + "' ItemByteSize";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // The name is rebuilt here because it includes the field's long or short name, read at
            // the moment of the change.
            InitializeCommandName();
            // For example, changing 2 to 4 gives "2 -> 4".
            Comment = mOldValue.ToString() + " -> " + mNewValue.ToString();
        }
    }
}
