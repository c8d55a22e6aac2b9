/*
 * Replaces the whole modification list of a document revision with another list as an undoable
 * command. Execute keeps a clone of the current list, then empties the revision's list and refills
 * it from the new one. Undo runs the same empty-and-refill using the clone.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetModificationCollection : Command
    {
        private VModificationCollection mOldModificationCollection;
        private readonly VModificationCollection mNewModificationCollection;
        private readonly VDocRevision mDocRevision;

        public CmdSetModificationCollection(VDocRevision iDocRevision, VModificationCollection iNewModificationCollection, ModelCategory iImpacts)
            : base(iDocRevision, iImpacts)
        {
            mDocRevision = iDocRevision;
            mNewModificationCollection = iNewModificationCollection;
        }

        public override bool Execute()
        {
            // A clone is kept rather than the live list, because the refill below empties the live
            // list.
            mOldModificationCollection = mDocRevision.ModificationCollection().Clone(mDocRevision);
            CopyModifications2DocRevision(mNewModificationCollection);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            CopyModifications2DocRevision(mOldModificationCollection);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing the 'Modifications' in dialog window";
        }

        public override void InitializeComment()
        {
            Comment = "";
        }

        private void CopyModifications2DocRevision(VModificationCollection iSourceModificatonCollection)
        {
            // The revision's own collection is emptied one entry at a time before any element is
            // added.
            while(mDocRevision.ModificationCollection().Count() > 0)
            {
                mDocRevision.ModificationCollection().RemoveAt(0);
            }
            // A null source leaves the revision with no modifications at all, so passing null
            // clears the list.
            if(iSourceModificatonCollection != null)
            {
                foreach(VModification Modification in iSourceModificatonCollection)
                {
                    mDocRevision.ModificationCollection().Add(Modification);
                }
            }
        }
    }
}
