using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the ParamClass property of a BaseComparam element
    /// </summary>
    public class CmdSetParamClass : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private readonly VBaseComparam mParent;
        /// <summary>
        /// The ParamClass property before
        /// </summary>
        private string mOldParamClass;
        /// <summary>
        /// The ParamClass property after
        /// </summary>
        private readonly string mNewParamClass;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetParamClass"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewParamClass">The new ParamClass property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetParamClass(VBaseComparam iParent, string iNewParamClass, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewParamClass = iNewParamClass;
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

            // The old class is read first so Undo can restore it; null old or new values are
            // passed through as they are.
            mOldParamClass = mParent.GetParamClass();
            mParent.SetParamClass(mNewParamClass);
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
            mParent.SetParamClass(mOldParamClass);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of ParamClass";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // String concatenation turns null into an empty string, so setting "X" from null gives
            // "->X".
            Comment = mOldParamClass + "->" + mNewParamClass;
        }
    }
}
