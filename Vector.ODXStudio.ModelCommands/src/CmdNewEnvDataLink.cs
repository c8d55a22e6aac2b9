using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to add new EnvData link
    /// </summary>
    public class CmdNewEnvDataLink : Command
    {
        #region Fields


        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VEnvDataLink mEnvDataLink;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VEnvDataLinkCollection mEnvDataLinkCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewEnvDataLink
        /// </summary>
        /// <param name="iEnvDataLinkCollection">The EnvData link collection</param>
        /// <param name="iEnvDataLink">The EnvData link to add</param>
        /// <param name="impacts">The changes that the command triggers</param>
        public CmdNewEnvDataLink( VEnvDataLinkCollection iEnvDataLinkCollection, VEnvDataLink iEnvDataLink, ModelCategory impacts )
            : base( iEnvDataLinkCollection, impacts )
        {
            // The collection given to the base class is the one that receives the link. The
            // impacts passed with it describe this change.
            mEnvDataLinkCollection = iEnvDataLinkCollection;
            mEnvDataLink = iEnvDataLink;

            // The history comment is fixed at construction time.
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
            // Execute fails without side effects when the collection is missing.
            if (mEnvDataLinkCollection == null)
            {
                return false;
            }

            // A null link is rejected as well, so a successful Execute always adds a real element.
            if (mEnvDataLink == null)
            {
                return false;
            }

            mEnvDataLinkCollection.Add( mEnvDataLink );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo checks only the collection. The stored link is passed to Remove unchanged.
            if (mEnvDataLinkCollection == null)
            {
                return false;
            }

            mEnvDataLinkCollection.Remove( mEnvDataLink );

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
            // Fixed description, without the link's name.
            Comment = "EnvData Link";
        }

        #endregion
    }
}
