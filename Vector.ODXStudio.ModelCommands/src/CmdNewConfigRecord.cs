/*
 * Undoable command that appends a VConfigRecord to a VConfigRecordCollection on Execute and
 * removes the same record on Undo; the pair is stored once in the constructor and reused by both.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewConfigRecord : Command
    {
        #region fields
        // our members
        private readonly VConfigRecord mConfigRecord;
        private readonly VConfigRecordCollection mConfigRecordCollection;
        #endregion

        public CmdNewConfigRecord(VConfigRecordCollection configRecordCollection, VConfigRecord configRecord, ModelCategory impacts) : base(configRecordCollection, impacts) {
            mConfigRecordCollection = configRecordCollection;
            mConfigRecord = configRecord;
            // The display comment is set here, so the command carries its description before it
            // runs.
            InitializeComment();
        }

        #region Command members

        public override bool Execute() {
            // Execute returns false and changes nothing when either the collection or the record
            // is null; Undo only guards the collection.
            if (mConfigRecordCollection == null) {
                return false;
            }

            if (mConfigRecord == null) {
                return false;
            }

            mConfigRecordCollection.Add(mConfigRecord);

            return true;
        }

        public override bool Undo() {
            if (mConfigRecordCollection == null) {
                return false;
            }

            mConfigRecordCollection.Remove(mConfigRecord);
            return true;
        }

        public override void InitializeCommandName() {
            CommandName = "New";
        }

        public override void InitializeComment() {
            Comment = "Config Record";
        }
        #endregion
    }
}
