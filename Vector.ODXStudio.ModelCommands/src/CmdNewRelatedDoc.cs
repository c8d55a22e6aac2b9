/*
 * Adds one related document to a related-document collection as an undoable command. Execute
 * appends the stored item, and Undo removes that same instance again, so Undo only makes sense
 * after a successful Execute.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewRelatedDoc : Command
    {
        private readonly VRelatedDocCollection mRelatedDocCollection;
        private readonly VRelatedDoc mRelatedDoc;

        /// <summary>
        /// The collection is handed to the base command as the affected element. The comment is set
        /// here because it names only the kind of item and does not depend on anything Execute
        /// records.
        /// </summary>
        public CmdNewRelatedDoc(VRelatedDocCollection relatedDocCollection, VRelatedDoc relatedDoc, ModelCategory impacts) : base(relatedDocCollection, impacts)
        {
            mRelatedDocCollection = relatedDocCollection;
            mRelatedDoc = relatedDoc;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mRelatedDocCollection == null) return false;
            if (mRelatedDoc == null) return false;

            mRelatedDocCollection.Add(mRelatedDoc);

            return true;
        }

        public override bool Undo()
        {
            if (mRelatedDocCollection == null) return false;

            mRelatedDocCollection.Remove(mRelatedDoc);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Related Document";
        }
    }
}
