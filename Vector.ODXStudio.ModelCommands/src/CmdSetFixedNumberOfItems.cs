/*
 * Undoable command that changes a static field's fixed item count. Execute remembers the previous
 * count so that Undo can write it back. The comment shows the change as old -> new, for example "3
 * -> 5", and is rebuilt after each Execute.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region FixedNumberOfItems
    public class CmdSetFixedNumberOfItems : Command
    {
        private uint mOldValue;
        private readonly uint mNewValue;
        private readonly VStaticField mParent;

        public CmdSetFixedNumberOfItems(VStaticField iParent, uint iNewValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewValue;
        }

        public override bool Execute()
        {
            if (mParent == null)
                return false;

            // Read before the write; Undo depends on this value, so Undo only makes sense after a
            // successful Execute.
            mOldValue = mParent.GetFixedNumberOfItems();
            mParent.SetFixedNumberOfItems(mNewValue);

            InitializeComment();

            return true;
        }
        public override bool Undo()
        {
            mParent.SetFixedNumberOfItems(mOldValue);

            return true;
        }

        public override void InitializeCommandName()
        {
            // Includes the field's name as returned by ModelHelpers.GetLongShortName.
            CommandName = "Set StaticField's '" + ModelHelpers.GetLongShortName(mParent) + "' FixedNumberOfItems";
        }

        public override void InitializeComment()
        {
            InitializeCommandName();
            Comment = mOldValue + " -> " + mNewValue;
        }
    }
    #endregion
}
