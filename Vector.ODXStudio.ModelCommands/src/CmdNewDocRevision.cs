/*
 * Undoable command that adds a VDocRevision to a VDocRevisionCollection on Execute and removes it
 * on Undo. It also exposes the revision through a read-only property, so callers can reach the
 * object the command adds.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewDocRevision : Command
    {
        #region fields
        // our members
        private readonly VDocRevision mDocRevision;
        private readonly VDocRevisionCollection mDocRevisionCollection;
        #endregion

        /// <summary>
        /// Returns the revision passed to the constructor, including null.
        /// </summary>
        public VDocRevision DocRevision
        {
            get { return mDocRevision; }
        }

        public CmdNewDocRevision(VDocRevisionCollection docRevisionCollection, VDocRevision docRevision, ModelCategory impacts)
            : base(docRevisionCollection, impacts)
        {
            mDocRevisionCollection = docRevisionCollection;
            mDocRevision = docRevision;
            InitializeComment();
        }

        #region Command members

        public override bool Execute()
        {
            // Execute returns false with no change when the collection or the revision is null.
            if (mDocRevisionCollection == null)
            {
                return false;
            }

            if (mDocRevision == null)
            {
                return false;
            }
            mDocRevisionCollection.Add(mDocRevision);

            return true;
        }

        public override bool Undo()
        {
            if (mDocRevisionCollection == null)
            {
                return false;
            }

            // Undo removes the same instance that Execute added.
            mDocRevisionCollection.Remove(mDocRevision);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Document Revision";
        }
        #endregion
    }
}
