/*
 * Replaces a config record's default data record snref and keeps the previous link so that Undo
 * can restore it. After the swap, Execute builds a comment of the form "old->new" that names both
 * records.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the DataRecordSnref, which defines the default data record
    /// </summary>
    public class CmdSetDefaultDataRecordSnref : Command
    {
        /// <summary>
        /// Filled by Execute and written back by Undo; it is null until Execute runs.
        /// </summary>
        private VDataRecordLink mOldDataRecordLink;
        private readonly VDataRecordLink mNewDataRecordLink;
        private readonly VConfigRecord mConfigRecord;

        public CmdSetDefaultDataRecordSnref(VConfigRecord iConfigRecord, VDataRecordLink iNewDataRecordLink, ModelCategory iImpacts)
            : base(iConfigRecord, iImpacts)
        {
            mConfigRecord = iConfigRecord;
            mNewDataRecordLink = iNewDataRecordLink;
        }

        public override bool Execute()
        {
            // With no config record the command does nothing and reports failure.
            if (mConfigRecord == null)
                return false;
            mOldDataRecordLink = mConfigRecord.GetDefaultDataRecordSnref();
            mConfigRecord.SetDefaultDataRecordSnref(mNewDataRecordLink);
            // The comment is built after the set, so it reflects both the old and the new link.
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mConfigRecord == null)
            {
                return false;
            }
            // Restoring a null old link clears the default reference again.
            mConfigRecord.SetDefaultDataRecordSnref(mOldDataRecordLink);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of DefaultDataRecordSnref";
        }

        public override void InitializeComment()
        {
            // Each side of the "->" holds the long/short name of the record that the link resolves
            // to in this config record. The placeholder text stands in when the link is null or
            // HasDataRecord is false. Example: no old link and a resolving new link give "Empty
            // Default Data Record Reference->" followed by the new record's name.
            Comment = string.Empty;
            if (mConfigRecord != null && mOldDataRecordLink != null && mOldDataRecordLink.HasDataRecord(mConfigRecord))
            {
                Comment += ModelHelpers.GetLongShortName(mOldDataRecordLink.GetDataRecord());
            }
            else
            {
                Comment += "Empty Default Data Record Reference";
            }
            Comment += "->";
            if (mConfigRecord != null && mNewDataRecordLink != null && mNewDataRecordLink.HasDataRecord(mConfigRecord))
            {
                Comment += ModelHelpers.GetLongShortName(mNewDataRecordLink.GetDataRecord());
            }
            else
            {
                Comment += "Empty Default Data Record Reference";
            }
        }
    }
}
