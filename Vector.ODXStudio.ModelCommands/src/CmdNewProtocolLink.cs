using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Creates a new ProtocolLink.
    /// </summary>
    public class CmdNewProtocolLink : Command
    {
        VProtocolLink mProtocolLink;
        VProtocolLinkCollection mProtocolLinkCollection;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iProtocolLinkCollection">the Protocol Reference Collection that contains the newly created Protocol Reference</param>
        /// <param name="iProtocolLink">the newly created Protocol Reference to insert into Protocol Reference Collection</param>
        /// <param name="impacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdNewProtocolLink(VProtocolLinkCollection iProtocolLinkCollection, VProtocolLink iProtocolLink, ModelCategory impacts)
            : base(iProtocolLinkCollection, impacts)
        {
            mProtocolLinkCollection = iProtocolLinkCollection;
            // Execute and Undo both act on this same instance, so the link added by Execute is the
            // one Undo removes.
            mProtocolLink = iProtocolLink;
            InitializeComment();
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            // A null collection or link makes Execute report failure without touching the model.
            if (mProtocolLinkCollection == null) return false;
            if (mProtocolLink == null) return false;

            mProtocolLinkCollection.Add(mProtocolLink);

            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            // Only the collection is checked here; a null link is still handed to Remove.
            if (mProtocolLinkCollection == null) return false;

            mProtocolLinkCollection.Remove(mProtocolLink);

            return true;
        }

        /// <summary>
        /// Initializes the command's name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary>
        /// Initializes the command's comment.
        /// </summary>
        public override void InitializeComment()
        {
            // The comment is fixed text and does not depend on which link is added.
            Comment = "ProtocolLink";
        }
    }
}
