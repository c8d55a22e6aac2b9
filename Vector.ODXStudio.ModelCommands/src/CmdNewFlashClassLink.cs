using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one flash class link to its collection. Undo removes the same
    /// link instance.
    /// </summary>
    public class CmdNewFlashClassLink : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VFlashClassLink mFlashClassLink;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VFlashClassLinkCollection mFlashClassLinkCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewFlashClassLink
        /// </summary>
        /// <param name="iFlashClassLinkCollection">FlashClassLink collection to add the new FlashClassLink to</param>
        /// <param name="iFlashClassLink">The new FlashClassLink which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewFlashClassLink( VFlashClassLinkCollection iFlashClassLinkCollection, VFlashClassLink iFlashClassLink, ModelCategory iImpacts )
            : base( iFlashClassLinkCollection, iImpacts )
        {
            // The same collection is given to the base class and used for Add and Remove.
            mFlashClassLinkCollection = iFlashClassLinkCollection;
            mFlashClassLink = iFlashClassLink;

            // The history comment is fixed at construction.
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
            // Execute returns false before any change when the collection is null.
            if (mFlashClassLinkCollection == null)
            {
                return false;
            }

            // A null link is rejected too, so a successful Execute always adds a real element.
            if (mFlashClassLink == null)
            {
                return false;
            }

            mFlashClassLinkCollection.Add( mFlashClassLink );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo only checks the collection before calling Remove with the stored link.
            if (mFlashClassLinkCollection == null)
            {
                return false;
            }

            mFlashClassLinkCollection.Remove( mFlashClassLink );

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
            // The history shows the link as a referenced flash class, with no name included.
            Comment = "Referenced Flash Class";
        }

        #endregion
    }
}
