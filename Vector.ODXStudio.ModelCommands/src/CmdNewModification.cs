/*
 * Undoable command that adds a VModification to a VModificationCollection on Execute and removes
 * it on Undo. The collection and the modification are captured once at construction and reused by
 * both steps.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewModification : Command
    {
        #region fields
        // our members
        private readonly VModification mModification;
        private readonly VModificationCollection mModificationCollection;
        #endregion

        public CmdNewModification(VModificationCollection iModificationCollection, VModification iModification, ModelCategory impacts)
            : base(iModificationCollection, impacts)
        {
            mModificationCollection = iModificationCollection;
            mModification = iModification;
            // The comment text is set here, while the command name is left to
            // InitializeCommandName.
            InitializeComment();
        }

        #region Command members

        public override bool Execute()
        {
            // Execute returns false and changes nothing if either reference is null.
            if (mModificationCollection == null)
            {
                return false;
            }

            if (mModification == null)
            {
                return false;
            }

            mModificationCollection.Add(mModification);

            return true;
        }

        public override bool Undo()
        {
            if (mModificationCollection == null)
            {
                return false;
            }

            // Undo reports success as soon as the collection is present.
            mModificationCollection.Remove(mModification);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Modification";
        }
        #endregion
    }
}
