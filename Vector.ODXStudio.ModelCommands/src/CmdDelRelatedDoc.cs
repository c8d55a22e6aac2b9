/*
 * Deletes one related document from its VRelatedDocCollection as an undoable command. Execute
 * removes the stored document and Undo adds the same instance back. Each returns false only when
 * the collection is null. The Comment is the fixed label "Related Document", so the document is
 * not read to describe the command.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelRelatedDoc

    public class CmdDelRelatedDoc : Command
    {
        private readonly VRelatedDoc mRelatedDoc;
        private readonly VRelatedDocCollection mRelatedDocCollection;

        public CmdDelRelatedDoc(VRelatedDocCollection relatedDocCollection, VRelatedDoc relatedDoc, ModelCategory impacts)
            : base(relatedDocCollection, impacts)
        {
            mRelatedDocCollection = relatedDocCollection;
            mRelatedDoc = relatedDoc;

            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mRelatedDocCollection == null)
            {
                return false;
            }

            // The outcome of Remove is ignored, so true is returned even if the document was not
            // present.
            mRelatedDocCollection.Remove(mRelatedDoc);

            return true;
        }

        public override bool Undo()
        {
            if (mRelatedDocCollection == null)
            {
                return false;
            }

            mRelatedDocCollection.Add(mRelatedDoc);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "Related Document";
        }

        #endregion
    }

    #endregion
}
