using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary> Adds an Ecu Shared Data Link to a EcuSharedDataLinkCollection</summary>
    public class CmdNewEcuSharedDataLink : Command
    {
        #region Members
        /// <summary>
        /// The link this command adds. Undo removes this same instance.
        /// </summary>
        private readonly VEcuSharedDataLink mEcuSharedDataLink;

        private readonly VEcuSharedDataLinkCollection mEcuSharedDataLinkCollection;

        #endregion

        #region Constructors
        /// <summary>Creates a command to add an Ecu Shared Data Link</summary>
        public CmdNewEcuSharedDataLink(VEcuSharedDataLinkCollection iEcuSharedDataLinkCollection, VEcuSharedDataLink iEcuSharedDataLink, ModelCategory impacts)
            : base(iEcuSharedDataLinkCollection, impacts)
        {
            mEcuSharedDataLinkCollection = iEcuSharedDataLinkCollection;
            mEcuSharedDataLink = iEcuSharedDataLink;

            InitializeComment();
        }
        #endregion

        #region Command

        /// <summary>Add the Ecu Shared Data Link to the ecu shared data link collection</summary>
        public override bool Execute()
        {
            if (mEcuSharedDataLinkCollection == null)
            {
                return false;
            }
            // The collection is only checked when undoing. This check keeps a null link out of the
            // collection.
            if (mEcuSharedDataLink == null)
            {
                return false;
            }

            mEcuSharedDataLinkCollection.Add(mEcuSharedDataLink);

            return true;
        }
        /// <summary> Removes the added Ecu Shared Data Link from the ecu shared data link collection</summary>
        public override bool Undo()
        {
            if (mEcuSharedDataLinkCollection == null)
            {
                return false;
            }

            // Removes by identity, so only the instance this command added is taken out.
            mEcuSharedDataLinkCollection.Remove(mEcuSharedDataLink);

            return true;
        }

        /// <summary> Initializes the command name </summary>
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary> Initializes the command comment </summary>
        public override void InitializeComment()
        {
            // This is fixed text and does not name the link.
            Comment = "EcuSharedDataLink";
        }

        #endregion
    }
}
