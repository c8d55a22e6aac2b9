/*
 * Deletes one modification from its VModificationCollection as an undoable command. Execute
 * removes it and Undo adds the same instance back. Either method returns false only when the
 * collection is null. The Comment is the fixed label "Modification", so the modification itself is
 * never read when the description is built.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelModification

    public class CmdDelModification : Command
    {
        private readonly VModification mModification;
        private readonly VModificationCollection mModificationCollection;

        public CmdDelModification(VModificationCollection iModificationCollection, VModification iModification, ModelCategory iImpacts)
            : base(iModificationCollection, iImpacts)
        {
            mModificationCollection = iModificationCollection;
            mModification = iModification;

            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mModificationCollection == null)
            {
                return false;
            }

            // Remove's result isn't checked, so true comes back even if the modification was
            // absent.
            mModificationCollection.Remove(mModification);

            return true;
        }

        public override bool Undo()
        {
            if (mModificationCollection == null)
            {
                return false;
            }

            mModificationCollection.Add(mModification);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "Modification";
        }

        #endregion
    }

    #endregion
}
