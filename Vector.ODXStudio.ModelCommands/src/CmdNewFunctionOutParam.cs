using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one function output parameter to its collection. Undo removes the
    /// same parameter instance again.
    /// </summary>
    public class CmdNewFunctionOutParam : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VFunctionOutParam mFunctionOutParam;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VFunctionOutParamCollection mFunctionOutParamCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewFunctionOutParam
        /// </summary>
        /// <param name="iFunctionOutParamCollection">FunctionOutParam collection to add the new FunctionOutParam to</param>
        /// <param name="iFunctionOutParam">The new FunctionOutParam which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewFunctionOutParam( VFunctionOutParamCollection iFunctionOutParamCollection, VFunctionOutParam iFunctionOutParam, ModelCategory iImpacts )
            : base( iFunctionOutParamCollection, iImpacts )
        {
            // The same collection reference is used by the base class and by Add and Remove.
            mFunctionOutParamCollection = iFunctionOutParamCollection;
            mFunctionOutParam = iFunctionOutParam;

            // The comment is set once during construction.
            InitializeComment();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Executes this command
        /// </summary>
        /// <returns>True if command has been executed successfully</returns>
        public override bool Execute()
        {
            // A missing collection or parameter makes Execute return false with no change made.
            if (mFunctionOutParamCollection == null)
            {
                return false;
            }

            if (mFunctionOutParam == null)
            {
                return false;
            }

            mFunctionOutParamCollection.Add( mFunctionOutParam );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo only checks the collection before removing the stored parameter.
            if (mFunctionOutParamCollection == null)
            {
                return false;
            }

            mFunctionOutParamCollection.Remove( mFunctionOutParam );

            return true;
        }

        /// <summary>
        /// Initalize the name of the command
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary>
        /// Initialize the comment for the command
        /// </summary>
        public override void InitializeComment()
        {
            // Fixed description, without the parameter's name.
            Comment = "Function Out Param";
        }

        #endregion
    }
}
