using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the addressing of a diag service.
    /// </summary>
    public class CmdSetAddressing : Command
    {
        VDiagService mParent;
        VDiagService.VAddressing mOldAddressing;
        VDiagService.VAddressing mNewAddressing;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iParent">diag. service object to work on </param>
        /// <param name="iNewAddressing">new value that is to be set</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdSetAddressing(VDiagService iParent, VDiagService.VAddressing iNewAddressing, ModelCategory iImpacts)
            : base (iParent, iImpacts)
        {
            mParent = iParent;
            mNewAddressing = iNewAddressing;
            // The old addressing is taken at construction, so Undo restores the value from when
            // the command was created, not from when it was executed; a null parent throws here.
            mOldAddressing = mParent.GetAddressing();
            InitializeComment();
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            // There is no null check; Execute always reports success.
            mParent.SetAddressing(mNewAddressing);
            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            mParent.SetAddressing(mOldAddressing);
            return true;
        }

        /// <summary>
        /// Initializes the command's name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Diag Service's Addressing";
        }

        /// <summary>
	    /// Initializes the command's comment.
	    /// </summary>
        public override void InitializeComment()
        {
            // The comment stays empty; the command name alone describes the change.
            Comment = "";
        }
    }
}
