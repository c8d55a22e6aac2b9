using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one environment data connector to its collection. Undo takes back
    /// exactly that instance.
    /// </summary>
    public class CmdNewEnvDataConnector : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VEnvDataConnector mEnvDataConnector;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VEnvDataConnectorCollection mEnvDataConnectorCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewEnvDataConnector
        /// </summary>
        /// <param name="iEnvDataConnectorCollection">EnvDataConnector collection to add the new EnvDataConnector to</param>
        /// <param name="iEnvDataConnector">The new EnvDataConnector which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewEnvDataConnector( VEnvDataConnectorCollection iEnvDataConnectorCollection, VEnvDataConnector iEnvDataConnector, ModelCategory iImpacts )
            : base( iEnvDataConnectorCollection, iImpacts )
        {
            // The collection passed to the base class is the same object this command edits.
            mEnvDataConnectorCollection = iEnvDataConnectorCollection;
            mEnvDataConnector = iEnvDataConnector;

            // The comment is set once here, so the history text never changes after construction.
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
            // Each null check returns false before the collection is touched. Execute therefore
            // either adds the element or changes nothing.
            if (mEnvDataConnectorCollection == null)
            {
                return false;
            }

            if (mEnvDataConnector == null)
            {
                return false;
            }

            mEnvDataConnectorCollection.Add( mEnvDataConnector );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo guards only against a missing collection and hands the stored connector to
            // Remove.
            if (mEnvDataConnectorCollection == null)
            {
                return false;
            }

            mEnvDataConnectorCollection.Remove( mEnvDataConnector );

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
            // Fixed history text, not tied to the connector's name.
            Comment = "EnvDataConnector";
        }

        #endregion
    }
}
