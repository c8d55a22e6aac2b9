using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to add new FunctionNodeLink
    /// </summary>
    public class CmdNewFunctionNodeLink : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VFunctionNodeLink mFunctionNodeLink;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VFunctionNodeLinkCollection mFunctionNodeLinkCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewFunctionNodeLink
        /// </summary>
        /// <param name="iFunctionNodeLinkCollection">The FunctionNodeLink collection</param>
        /// <param name="iFunctionNodeLink">The FunctionNodeLink to add</param>
        /// <param name="iImpacts">The changes that the command triggers</param>
        public CmdNewFunctionNodeLink( VFunctionNodeLinkCollection iFunctionNodeLinkCollection, VFunctionNodeLink iFunctionNodeLink, ModelCategory iImpacts)
            : base(iFunctionNodeLinkCollection, iImpacts )
        {
            // The collection passed to the base class is the one that receives the link. The
            // impacts given with it describe this change.
            mFunctionNodeLinkCollection = iFunctionNodeLinkCollection;
            mFunctionNodeLink = iFunctionNodeLink;

            // The history comment is fixed at construction.
            InitializeComment();
        }

        #endregion

        #region Command

        /// <summary>
        /// Executes this command
        /// </summary>
        /// <returns>True if command has been executed successfully</returns>
        public override bool Execute()
        {
            // Execute returns false with no change when the collection is null.
            if (mFunctionNodeLinkCollection == null)
            {
                return false;
            }

            // A null link is rejected too, so a successful Execute always adds a real element.
            if (mFunctionNodeLink == null)
            {
                return false;
            }

            mFunctionNodeLinkCollection.Add( mFunctionNodeLink );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo guards only the collection and removes the stored link.
            if (mFunctionNodeLinkCollection == null)
            {
                return false;
            }

            mFunctionNodeLinkCollection.Remove( mFunctionNodeLink );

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
            // Fixed description, with no link name included.
            Comment = "FunctionNodeLink";
        }

        #endregion
    }
}
