/*
 * Undoable command that inserts a VDataRecord into a VDataRecordCollection when executed and
 * removes it again on Undo, using the two references captured by the constructor.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewDataRecord : Command
    {
        #region fields

        // our members
        private readonly VDataRecord mDataRecord;
        private readonly VDataRecordCollection mDataRecordCollection;
        #endregion

        public CmdNewDataRecord(VDataRecordCollection iDataRecordCollection, VDataRecord iDataRecord, ModelCategory impacts)
            : base(iDataRecordCollection, impacts)
        {
            mDataRecordCollection = iDataRecordCollection;
            mDataRecord = iDataRecord;
            // Only the comment text is filled in at construction; the command name comes from
            // InitializeCommandName, which this class does not call itself.
            InitializeComment();
        }

        #region Command members

        public override bool Execute()
        {
            // Either null reference stops Execute with false before the collection is modified.
            if (mDataRecordCollection == null)
            {
                return false;
            }

            if (mDataRecord == null)
            {
                return false;
            }

            mDataRecordCollection.Add(mDataRecord);

            return true;
        }

        public override bool Undo()
        {
            if (mDataRecordCollection == null)
            {
                return false;
            }

            // Undo removes the stored record whether or not Execute actually added it.
            mDataRecordCollection.Remove(mDataRecord);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Data Record";
        }
        #endregion
    }
}
