using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the transmission mode of a diag service.
    /// </summary>
    public class CmdSetTransmissionMode : Command
    {
        VDiagService mParent;
        VDiagService.VTransMode mOldTransmissionMode;
        VDiagService.VTransMode mNewTransmissionMode;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iParent">diag. service object to work on </param>
        /// <param name="iNewTransmissionMode">new value that is to be set</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdSetTransmissionMode(VDiagService iParent, VDiagService.VTransMode iNewTransmissionMode, ModelCategory iImpacts)
            : base (iParent, iImpacts)
        {
            mParent = iParent;
            mNewTransmissionMode = iNewTransmissionMode;
            // The old mode is taken at construction, so Undo restores the value from when the
            // command was created; a null parent throws here.
            mOldTransmissionMode = mParent.GetTransmissionMode();
            InitializeComment();
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            // There is no null check; Execute always reports success.
            mParent.SetTransmissionMode(mNewTransmissionMode);
            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            mParent.SetTransmissionMode(mOldTransmissionMode);
            return true;
        }

        /// <summary>
        /// Initializes the command's name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Diag Service's TransmissionMode";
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
