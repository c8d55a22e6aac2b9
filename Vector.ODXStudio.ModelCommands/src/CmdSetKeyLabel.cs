using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the KeyLabel property of a Table element
    /// </summary>
    public class CmdSetKeyLabel : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VTable mParent;
        /// <summary>
        /// The KeyLabel property before
        /// </summary>
        private string mOldKeyLabel;
        /// <summary>
        /// The KeyLabel property after
        /// </summary>
        private readonly string mNewKeyLabel;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetKeyLabel"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewKeyLabel">The new KeyLabel property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetKeyLabel(VTable iParent, string iNewKeyLabel, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewKeyLabel = iNewKeyLabel;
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

            // A null old label means the table had none, and InitializeCommandName reports that as
            // "New".
            mOldKeyLabel = mParent.GetKeyLabel();
            mParent.SetKeyLabel(mNewKeyLabel);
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
            mParent.SetKeyLabel(mOldKeyLabel);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            // Null, not empty, marks a missing label; an empty string counts as a value, so "" to
            // "x" is named "Set".
            if (mOldKeyLabel == null)
            {
                CommandName = "New";
            }
            else if (mNewKeyLabel == null)
            {
                CommandName = "Delete";
            }
            else
            {
                CommandName = "Set";
            }

            // The verb chosen above is followed by the table's name, giving for example "New
            // Table's 'T1' KeyLabel".
            CommandName += " Table's '" + ModelHelpers.GetLongShortName(mParent) + "' KeyLabel";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            InitializeCommandName();

            // For a new or deleted label only the one present value is shown; a change shows
            // "old->new".
            if (mOldKeyLabel == null)
            {
                Comment = mNewKeyLabel;
            }
            else if (mNewKeyLabel == null)
            {
                Comment = mOldKeyLabel;
            }
            else
            {
                Comment = mOldKeyLabel + "->"
                        + mNewKeyLabel;
            }
        }
    }
}
