/*
 * Sets the single config id item slot of a config record on Execute and clears it on Undo, rather
 * than adding to a collection. Execute returns false when the record or the item is null, or when
 * the slot is already filled.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewConfigIdItem : Command
    {
        private readonly VConfigIdItem mConfigIdItem;
        private readonly VConfigRecord mConfigRecord;

        public CmdNewConfigIdItem(VConfigRecord iConfigRecord, VConfigIdItem iConfigIdItem, ModelCategory impacts)
            : base(iConfigRecord, impacts)
        {
            mConfigRecord = iConfigRecord;
            mConfigIdItem = iConfigIdItem;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mConfigRecord == null)
            {
                return false;
            }
            if (mConfigIdItem == null)
            {
                return false;
            }
            // An existing item is never replaced. Execute returns false and leaves the record as
            // it is.
            if (mConfigRecord.HasConfigIdItem())
            {
                return false;
            }

            mConfigRecord.SetConfigIdItem(mConfigIdItem);
            return true;
        }

        public override bool Undo()
        {
            if (mConfigRecord == null)
            {
                return false;
            }

            // Undo clears the slot by setting it to null rather than removing a particular item,
            // so whatever the slot holds at that point is dropped.
            mConfigRecord.SetConfigIdItem(null);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Config Id Item";
        }
    }
}
