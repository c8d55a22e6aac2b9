using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Creates a new Related Diag Comm Ref.
    /// </summary>
    public class CmdNewRelatedDiagCommRef : Command
    {
        VRelatedDiagCommRef mRelatedDiagCommRef;
        VRelatedDiagCommRefCollection mRelatedDiagCommRefCollection;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iRelatedDiagCommRefCollection">the Diag Comm Ref Collection that contains the newly created Diag Comm Ref</param>
        /// <param name="iRelatedDiagCommRef">the newly created Diag Comm Ref to insert into Diag Comm Ref Collection</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdNewRelatedDiagCommRef(VRelatedDiagCommRefCollection iRelatedDiagCommRefCollection, VRelatedDiagCommRef iRelatedDiagCommRef, ModelCategory iImpacts)
            : base(iRelatedDiagCommRefCollection, iImpacts)
        {
            mRelatedDiagCommRefCollection = iRelatedDiagCommRefCollection;
            // Execute and Undo both act on this same instance, so the reference added by Execute
            // is the one Undo removes.
            mRelatedDiagCommRef = iRelatedDiagCommRef;
            InitializeComment();
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            // A null collection or reference makes Execute report failure without touching the
            // model.
            if (mRelatedDiagCommRefCollection == null) return false;
            if (mRelatedDiagCommRef == null) return false;

            mRelatedDiagCommRefCollection.Add(mRelatedDiagCommRef);

            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            // Only the collection is checked here; a null reference is still handed to Remove.
            if (mRelatedDiagCommRefCollection == null) return false;

            mRelatedDiagCommRefCollection.Remove(mRelatedDiagCommRef);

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
            // The comment is fixed text and does not depend on which reference is added.
            Comment = "Related Diag Comm Ref";
        }
    }
}
