using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the ParamLink property of an EnvDataDesc element
    /// </summary>
    public class CmdSetParamLink : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VEnvDataDesc mParent;
        /// <summary>
        /// The ParamLink property before
        /// </summary>
        private VParamLink mOldParamLink;
        /// <summary>
        /// The ParamLink property after
        /// </summary>
        private readonly VParamLink mNewParamLink;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetParamLink"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewParamLink">The new ParamLink property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetParamLink(VEnvDataDesc iParent, VParamLink iNewParamLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewParamLink = iNewParamLink;
            // Only this command sets its name in the constructor; InitializeComment does not
            // rebuild it.
            InitializeCommandName();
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

            // The old link is captured by reference before the new one is set, so Undo can put it
            // back.
            mOldParamLink = mParent.GetParamLink();
            mParent.SetParamLink(mNewParamLink);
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
            // A null old link passed back here removes the link Execute added.
            mParent.SetParamLink(mOldParamLink);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of ParamLink";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // Links have no simple text form here, so the Comment stays empty.
            Comment = string.Empty;
        }

    }
}
