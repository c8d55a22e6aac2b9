/*
 * Undoable command that changes the rule text of either a data record or an item value. Each
 * constructor binds one target and leaves the other null, and Execute and Undo choose their branch
 * by which field is set, checking the data record first. The new rule is not a constructor
 * argument, so callers assign NewRule before Execute. Execute saves the old rule for Undo and
 * builds an old->new comment.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetRule : Command
    {
        #region Fields

        private string mOldRule;
        /// <summary>
        /// Not readonly because it is supplied through the NewRule property after construction.
        /// </summary>
        private string mNewRule;
        private VDataRecord mDataRecord;
        private VItemValue mItemValue;

        #endregion

        #region Properties
        public string NewRule
        {
            get { return mNewRule; }
            set { mNewRule = value; }
        }

        /// <summary>
        /// Null when the command was built for an item value.
        /// </summary>
        public VDataRecord DataRecord
        {
            get
            {
                return mDataRecord;
            }
        }

        /// <summary>
        /// Null when the command was built for a data record.
        /// </summary>
        public VItemValue ItemValue
        {
            get
            {
                return mItemValue;
            }
        }
        #endregion

        #region Methods

        public CmdSetRule(VDataRecord iDataRecord, ModelCategory iImpacts)
            : base(iDataRecord, iImpacts)
        {
            mDataRecord = iDataRecord;
            mItemValue = null;
        }

        public CmdSetRule(VItemValue iItemValue, ModelCategory iImpacts)
            : base(iItemValue, iImpacts)
        {
            mDataRecord = null;
            mItemValue = iItemValue;
        }

        public override bool Execute()
        {
            if (null != mDataRecord)
            {
                mOldRule = mDataRecord.GetRule();
                mDataRecord.SetRule(NewRule);
            }
            else if (null != mItemValue)
            {
                mOldRule = mItemValue.GetRule();
                mItemValue.SetRule(NewRule);
            }
            else
            {
                // Both targets are null only if null was passed to a constructor; the command then
                // fails.
                return false;
            }

            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (null != mDataRecord)
            {
                mDataRecord.SetRule(mOldRule);
            }
            else if (null != mItemValue)
            {
                mItemValue.SetRule(mOldRule);
            }
            else
            {
                return false;
            }
            
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Rule";
        }

        public override void InitializeComment()
        {
            // Changing rule "X" to "Y" gives "X->Y".
            Comment = mOldRule + "->" + mNewRule;
        }

        #endregion
    }
}
