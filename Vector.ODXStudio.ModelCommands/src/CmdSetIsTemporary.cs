using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the IsTemporary property of a DTC element
    /// </summary>
    public class CmdSetIsTemporary : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VDtc mParent;
        /// <summary>
        /// The IsTemporary property before
        /// </summary>
        private bool mOldIsTemporary;
        /// <summary>
        /// The IsTemporary property after
        /// </summary>
        private readonly bool mNewIsTemporary;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetIsTemporary"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewIsTemporary">The new IsTemporary property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetIsTemporary(VDtc iParent, bool iNewIsTemporary, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewIsTemporary = iNewIsTemporary;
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

            // The old value is read before the setter runs, so Undo can restore it; swapping these
            // two lines would make Undo reapply the new value.
            mOldIsTemporary = mParent.IsTemporary();
            mParent.IsTemporary(mNewIsTemporary);
            // The Comment is built only after a successful change, because it needs the captured
            // old value.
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
            // No null check here, unlike Execute; Undo assumes Execute ran and returned true,
            // otherwise mOldIsTemporary is still false.
            mParent.IsTemporary(mOldIsTemporary);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of a DTC's IsTemporary";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // Booleans print as "True" or "False", so a typical comment reads "False->True".
            Comment = mOldIsTemporary + "->" + mNewIsTemporary;
        }
    }
}
