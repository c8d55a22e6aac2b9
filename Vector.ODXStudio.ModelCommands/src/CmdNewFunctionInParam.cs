using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one function input parameter to its collection. Undo removes the
    /// same parameter instance.
    /// </summary>
    public class CmdNewFunctionInParam : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VFunctionInParam mFunctionInParam;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VFunctionInParamCollection mFunctionInParamCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewFunctionInParam
        /// </summary>
        /// <param name="iFunctionInParamCollection">FunctionInParam collection to add the new FunctionInParam to</param>
        /// <param name="iFunctionInParam">The new FunctionInParam which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewFunctionInParam( VFunctionInParamCollection iFunctionInParamCollection, VFunctionInParam iFunctionInParam, ModelCategory iImpacts )
            : base( iFunctionInParamCollection, iImpacts )
        {
            // The collection passed to the base class is the one that receives the parameter.
            mFunctionInParamCollection = iFunctionInParamCollection;
            mFunctionInParam = iFunctionInParam;

            // The history comment is fixed once, at construction.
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
            // A missing collection or parameter makes Execute fail with no change made.
            if (mFunctionInParamCollection == null)
            {
                return false;
            }

            if (mFunctionInParam == null)
            {
                return false;
            }

            mFunctionInParamCollection.Add( mFunctionInParam );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo only checks the collection, then passes the stored parameter to Remove.
            if (mFunctionInParamCollection == null)
            {
                return false;
            }

            mFunctionInParamCollection.Remove( mFunctionInParam );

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
            // Fixed description without the parameter's name.
            Comment = "Function In Param";
        }

        #endregion
    }
}
