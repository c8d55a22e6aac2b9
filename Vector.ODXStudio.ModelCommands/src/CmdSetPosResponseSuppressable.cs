using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the positive response suppressable object of a diag service.
    /// </summary>
    public class CmdSetPosResponseSuppressable : Command
    {
        VDiagService mParent;
        VPosResponseSuppressable mOldPosResponseSuppressable;
        VPosResponseSuppressable mNewPosResponseSuppressable;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iParent">diag. service object to work on </param>
        /// <param name="iNewPosResponseSuppressable">new value that is to be set</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdSetPosResponseSuppressable(VDiagService iParent, VPosResponseSuppressable iNewPosResponseSuppressable, ModelCategory iImpacts)
            : base (iParent, iImpacts)
        {
            mParent = iParent;
            mNewPosResponseSuppressable = iNewPosResponseSuppressable;
            // The current object is captured by reference at construction; Undo puts that same
            // object back on the service.
            mOldPosResponseSuppressable = mParent.GetPosResponseSuppressable();
            InitializeComment();
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            // The new object replaces the old one as a whole; it is not merged into it. Execute
            // always reports success.
            mParent.SetPosResponseSuppressable(mNewPosResponseSuppressable);
            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            mParent.SetPosResponseSuppressable(mOldPosResponseSuppressable);
            return true;
        }

        /// <summary>
        /// Initializes the command's name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Pos Response Suppressable";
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
