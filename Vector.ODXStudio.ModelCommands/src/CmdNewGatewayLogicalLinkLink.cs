using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one gateway logical link link to its collection. In the undo
    /// history it is shown as a reference, and Undo removes the same instance.
    /// </summary>
    public class CmdNewGatewayLogicalLinkLink : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VGatewayLogicalLinkLink mGatewayLogicalLinkLink;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VGatewayLogicalLinkLinkCollection mGatewayLogicalLinkLinkCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewGatewayLogicalLinkLink
        /// </summary>
        /// <param name="iGatewayLogicalLinkLinkCollection">GatewayLogicalLinkLink collection to add the new GatewayLogicalLinkLink to</param>
        /// <param name="iGatewayLogicalLinkLink">The new GatewayLogicalLinkLink which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewGatewayLogicalLinkLink( VGatewayLogicalLinkLinkCollection iGatewayLogicalLinkLinkCollection, VGatewayLogicalLinkLink iGatewayLogicalLinkLink, ModelCategory iImpacts )
            : base( iGatewayLogicalLinkLinkCollection, iImpacts )
        {
            // The collection given to the base class is the object this command edits. The impacts
            // passed with it describe that edit.
            mGatewayLogicalLinkLinkCollection = iGatewayLogicalLinkLinkCollection;
            mGatewayLogicalLinkLink = iGatewayLogicalLinkLink;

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
            // Execute fails without side effects when the collection is null.
            if (mGatewayLogicalLinkLinkCollection == null)
            {
                return false;
            }

            // A null link is also rejected, so a true result always means an element was added.
            if (mGatewayLogicalLinkLink == null)
            {
                return false;
            }

            mGatewayLogicalLinkLinkCollection.Add( mGatewayLogicalLinkLink );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo guards only the collection and passes the stored link to Remove.
            if (mGatewayLogicalLinkLinkCollection == null)
            {
                return false;
            }

            mGatewayLogicalLinkLinkCollection.Remove( mGatewayLogicalLinkLink );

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
            // The history text calls the element a reference and includes no name.
            Comment = "GatewayLogicalLink Reference";
        }

        #endregion
    }
}
