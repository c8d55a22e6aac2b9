using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the OwnIdent property of a SessionDesc element
    /// </summary>
    public class CmdSetOwnIdent : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VSessionDesc mParent;
        /// <summary>
        /// The OwnIdent property before
        /// </summary>
        private VOwnIdent mOldOwnIdent;
        /// <summary>
        /// The OwnIdent property after
        /// </summary>
        private readonly VOwnIdent mNewOwnIdent;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetOwnIdent"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewOwnIdent">The new OwnIdent property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetOwnIdent(VSessionDesc iParent, VOwnIdent iNewOwnIdent, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewOwnIdent = iNewOwnIdent;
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

            // The old OwnIdent object is kept by reference for Undo; null means there was none.
            mOldOwnIdent = mParent.GetOwnIdent();
            // A null new OwnIdent removes it, and the name then reads "Delete".
            mParent.SetOwnIdent(mNewOwnIdent);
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
            mParent.SetOwnIdent(mOldOwnIdent);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            // Null to null is named "New" because the old side is checked first.
            if (mOldOwnIdent == null)
            {
                CommandName = "New ";
            }
            else if (mNewOwnIdent == null)
            {
                CommandName = "Delete ";
            }
            else
            {
                CommandName = "Set ";
            }

            CommandName += "Session Desc's Own Ident";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            InitializeCommandName();
            // If both sides are null, no branch matches and Comment keeps its earlier value.
            if (mOldOwnIdent != null && mNewOwnIdent != null)
            {
                // Each side is shown through its long or short name, for example "A -> B".
                Comment = ModelHelpers.GetLongShortName(mOldOwnIdent);
                Comment += " -> ";
                Comment += ModelHelpers.GetLongShortName(mNewOwnIdent);
            }
            else if (mNewOwnIdent != null)
            {
                Comment = ModelHelpers.GetLongShortName(mNewOwnIdent);
            }
            else if (mOldOwnIdent != null)
            {
                Comment = ModelHelpers.GetLongShortName(mOldOwnIdent);
            }

        }
    }
}
