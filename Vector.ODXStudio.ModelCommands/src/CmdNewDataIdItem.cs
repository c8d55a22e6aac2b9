/*
 * Fills the single data id item slot of a config record on Execute and clears it on Undo. Execute
 * returns false when the record or the item is null, or when the record already has a data id
 * item.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewDataIdItem : Command
    {
        private readonly VDataIdItem mDataIdItem;
        private readonly VConfigRecord mConfigRecord;

        public CmdNewDataIdItem(VConfigRecord iConfigRecord, VDataIdItem iDataIdItem, ModelCategory impacts)
            : base(iConfigRecord, impacts)
        {
            mConfigRecord = iConfigRecord;
            mDataIdItem = iDataIdItem;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mConfigRecord == null)
            {
                return false;
            }
            if (mDataIdItem == null)
            {
                return false;
            }
            // An item that is already present is never overwritten; the command reports false
            // instead.
            if (mConfigRecord.HasDataIdItem())
            {
                return false;
            }

            mConfigRecord.SetDataIdItem(mDataIdItem);
            return true;
        }

        public override bool Undo()
        {
            if (mConfigRecord == null)
            {
                return false;
            }

            // Undo sets the slot to null unconditionally, so the slot ends up empty whatever it
            // held before.
            mConfigRecord.SetDataIdItem(null);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Data Id Item";
        }
    }
}
