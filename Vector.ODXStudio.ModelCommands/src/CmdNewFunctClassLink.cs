using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Creates a new FunctClassLink.
    /// </summary>
    public class CmdNewFunctClassLink : Command
    {
        VFunctClassLink mFunctClassLink;
        VFunctClassLinkCollection mFunctClassLinkCollection;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iFunctClassLinkCollection">the Functional class reference Collection that contains the newly created Functional class reference</param>
        /// <param name="iFunctClassLink">the newly created Functional class reference to insert into Functional class reference Collection</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdNewFunctClassLink(VFunctClassLinkCollection iFunctClassLinkCollection, VFunctClassLink iFunctClassLink, ModelCategory iImpacts)
            : base(iFunctClassLinkCollection, iImpacts)
        {
            // Execute and Undo both act on this same instance, so the link added by Execute is the
            // one Undo removes.
            mFunctClassLinkCollection = iFunctClassLinkCollection;
            mFunctClassLink = iFunctClassLink;
            InitializeComment();
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            // A null collection or link makes Execute report failure without touching the model.
            if (mFunctClassLinkCollection == null) return false;
            if (mFunctClassLink == null) return false;

            // The link is added each time Execute runs, so a redo after undo puts the same
            // instance back.
            mFunctClassLinkCollection.Add(mFunctClassLink);

            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            // Only the collection is checked here; a null link is still handed to Remove.
            if (mFunctClassLinkCollection == null) return false;

            mFunctClassLinkCollection.Remove(mFunctClassLink);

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
            Comment = "Referenced FunctClass";
        }
    }
}
