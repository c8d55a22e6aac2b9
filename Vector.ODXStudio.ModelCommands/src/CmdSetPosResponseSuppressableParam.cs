using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the parameter reference of a positive response suppressable object.
    /// </summary>
    public class CmdSetPosResponseSuppressableParam : Command
    {
        ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice mOldPosResponseSuppressableParam;
        ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice mNewPosResponseSuppressableParam;
        readonly VPosResponseSuppressable mParent;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iParent">Parent of the response suppressable</param>
        /// <param name="iNewPosResponseSuppressableParam">new param for pos response suppression</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdSetPosResponseSuppressableParam(VPosResponseSuppressable iParent, ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice iNewPosResponseSuppressableParam, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewPosResponseSuppressableParam = iNewPosResponseSuppressableParam;
            // The current parameter choice is captured at construction, so Undo restores the value
            // from when the command was created; a null parent throws here.
            mOldPosResponseSuppressableParam = mParent.GetCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice();
            InitializeComment();
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            // The choice is replaced as a whole, whichever kind of link it is; Execute always
            // reports success.
            mParent.SetCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice(mNewPosResponseSuppressableParam);
            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            // Undo writes back the captured choice even if it was null, which clears the parameter
            // again.
            mParent.SetCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice(mOldPosResponseSuppressableParam);
            return true;
        }

        /// <summary>
        /// Initializes the command's name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of SetCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice";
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
