using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one component connector to its collection and removes that same
    /// instance on undo. The references are stored once and reused by both directions.
    /// </summary>
    public class CmdNewComponentConnector : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VComponentConnector mComponentConnector;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VComponentConnectorCollection mComponentConnectorCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewComponentConnector
        /// </summary>
        /// <param name="iComponentConnectorCollection">ComponentConnector collection to add the new ComponentConnector to</param>
        /// <param name="iComponentConnector">The new ComponentConnector which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewComponentConnector( VComponentConnectorCollection iComponentConnectorCollection, VComponentConnector iComponentConnector, ModelCategory iImpacts )
            : base( iComponentConnectorCollection, iImpacts )
        {
            // The collection given to the base class is the one used for Add and Remove, so the
            // impacts refer to it.
            mComponentConnectorCollection = iComponentConnectorCollection;
            mComponentConnector = iComponentConnector;

            // The comment is set once during construction and stays the same for the life of the
            // command.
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
            // Returns false with no change when there is no collection or no connector to add.
            if (mComponentConnectorCollection == null)
            {
                return false;
            }

            if (mComponentConnector == null)
            {
                return false;
            }

            mComponentConnectorCollection.Add( mComponentConnector );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo only needs the collection. Remove receives the stored connector without a
            // further check.
            if (mComponentConnectorCollection == null)
            {
                return false;
            }

            mComponentConnectorCollection.Remove( mComponentConnector );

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
            // Fixed text, with no element name included.
            Comment = "ComponentConnector";
        }

        #endregion
    }
}
