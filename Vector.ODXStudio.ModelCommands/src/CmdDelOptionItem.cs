/*
 * Deletes one option item from a VConfigItemCollection as an undoable command. Execute removes the
 * stored item and Undo adds the same instance back. Both return false only when no collection was
 * given. The Comment is the option item's short name, read once during construction.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelOptionItem

    public class CmdDelOptionItem : Command
    {
        private readonly VOptionItem mOptionItem;
        private readonly VConfigItemCollection mConfigItemCollection;

        public CmdDelOptionItem(VConfigItemCollection iConfigItemCollection, VOptionItem iOptionItem, ModelCategory iImpacts)
            : base(iConfigItemCollection, iImpacts)
        {
            mConfigItemCollection = iConfigItemCollection;
            mOptionItem = iOptionItem;

            // Called after the fields are set, because it reads mOptionItem.
            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mConfigItemCollection == null)
            {
                return false;
            }

            mConfigItemCollection.Remove(mOptionItem);

            return true;
        }

        public override bool Undo()
        {
            if (mConfigItemCollection == null)
            {
                return false;
            }

            // Restores the exact object held since construction, so any edits made to it meanwhile
            // come back with it.
            mConfigItemCollection.Add(mOptionItem);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = mOptionItem.GetShortName();
        }

        #endregion
    }

    #endregion
}
