using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the LongName property of a Qualified element
    /// </summary>
    public class CmdSetLongName : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VQualified mParent;
        /// <summary>
        /// The LongName property before
        /// </summary>
        private VText mOldLongName;
        /// <summary>
        /// The LongName property after
        /// </summary>
        private readonly VText mNewLongName;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetLongName"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewLongName">The new LongName property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetLongName(VQualified iParent, VText iNewLongName, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewLongName = iNewLongName;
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

            // The old VText is kept by reference for Undo; null means the element had no long
            // name.
            mOldLongName = mParent.LongName();
            mParent.SetLongName(mNewLongName);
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
            // Passing back a null old long name removes the one Execute set.
            mParent.SetLongName(mOldLongName);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            // Deletion is checked before creation, so null to null is named "Delete LongName".
            if (mNewLongName == null)
            {
                CommandName = "Delete LongName";
            }
            else if (mOldLongName == null)
            {
                CommandName = "New LongName";
            }
            else
            {
                CommandName = "Change LongName";
            }
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // Each null case prints only the side that exists; GetBaseMember supplies the text
            // shown.
            if (mNewLongName == null)
            {
                Comment = mOldLongName != null ? mOldLongName.GetBaseMember() : string.Empty;
            }
            else if (mOldLongName == null)
            {
                Comment = mNewLongName != null ? mNewLongName.GetBaseMember() : string.Empty;
            }
            else
            {
                // Both sides are non-null in this branch; the null guards just keep the format the
                // same as the other branches.
                Comment = mOldLongName != null ? mOldLongName.GetBaseMember() : string.Empty;
                Comment += " -> ";
                Comment += mNewLongName != null ? mNewLongName.GetBaseMember() : string.Empty;
            }
        }
    }
}
