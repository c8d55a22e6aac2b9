using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a command that sets the CodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice object of a VPosResponseSuppressable
    /// </summary>
    public class CmdSetParamLinkChoice : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VPosResponseSuppressable mParent;
        /// <summary>
        /// The CodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice before
        /// </summary>
        private ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice mOldParamLinkChoice;
        /// <summary>
        /// The CodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice after
        /// </summary>
        private readonly ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice mNewParamLinkChoice;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetParamLinkChoice"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewParamLinkChoice">The new ParamLinkChoice property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetParamLinkChoice(VPosResponseSuppressable iParent, ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice iNewParamLinkChoice, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewParamLinkChoice = iNewParamLinkChoice;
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
            // A null choice is refused, so this command can replace the choice but cannot clear
            // it.
            if (mNewParamLinkChoice == null)
            {
                return false;
            }

            // The old choice may be null; Undo then writes null back, which Execute itself never
            // allows.
            mOldParamLinkChoice = mParent.GetCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice();
            mParent.SetCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice(mNewParamLinkChoice);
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
            // Unlike most of these commands, Undo also checks the parent and returns false instead
            // of throwing.
            if (mParent == null)
            {
                return false;
            }
            mParent.SetCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice(mOldParamLinkChoice);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of PosResponseSuppressable's ParamLink";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // The choice has no text form here, so only the fixed name describes the edit.
            Comment = string.Empty;
        }

    }
}
