using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one function diag-comm connector to its collection. Undo takes
    /// back exactly that instance.
    /// </summary>
    public class CmdNewFunctionDiagCommConnector : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VFunctionDiagCommConnector mFunctionDiagCommConnector;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VFunctionDiagCommConnectorCollection mFunctionDiagCommConnectorCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewFunctionDiagCommConnector
        /// </summary>
        /// <param name="functionDiagCommConnectorCollection">FunctionDiagCommConnector collection to add the new FunctionDiagCommConnector to</param>
        /// <param name="functionDiagCommConnector">The new FunctionDiagCommConnector which should be added to the collection</param>
        /// <param name="impacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewFunctionDiagCommConnector( VFunctionDiagCommConnectorCollection functionDiagCommConnectorCollection, VFunctionDiagCommConnector functionDiagCommConnector, ModelCategory impacts )
            : base( functionDiagCommConnectorCollection, impacts )
        {
            // The constructor parameters have no "i" prefix here. The collection stored is still
            // the same object passed to the base class.
            mFunctionDiagCommConnectorCollection = functionDiagCommConnectorCollection;
            mFunctionDiagCommConnector = functionDiagCommConnector;

            // The history comment is set once during construction and does not change afterwards.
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
            // A null collection makes Execute report failure without side effects.
            if (mFunctionDiagCommConnectorCollection == null)
            {
                return false;
            }

            // A null connector is rejected as well, so a true result always means an element was
            // added.
            if (mFunctionDiagCommConnector == null)
            {
                return false;
            }

            mFunctionDiagCommConnectorCollection.Add( mFunctionDiagCommConnector );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo guards only the collection and passes the stored connector to Remove.
            if (mFunctionDiagCommConnectorCollection == null)
            {
                return false;
            }

            mFunctionDiagCommConnectorCollection.Remove( mFunctionDiagCommConnector );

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
            // Fixed description with no connector name.
            Comment = "Function DiagComm Connector";
        }

        #endregion
    }
    
}
