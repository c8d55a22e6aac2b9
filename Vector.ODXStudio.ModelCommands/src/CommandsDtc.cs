/*
 * Undoable commands that add DTC values to, or remove them from, an unsigned-integer collection.
 * Adding refuses a value that is already present, so this path never adds the same value twice.
 * Deletion takes one value or a list of objects, turns each item back into a uint through its
 * string form, and removes the values it finds. Undo re-adds them in reverse order and skips any
 * value already present.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region DtcValue
    public class CmdNewDtcValue : Command
    {
        private readonly uint mDtcValue;
        private readonly VUIntCollection mDtcValueCollection;

        public CmdNewDtcValue(VUIntCollection iDtcValueCollection, uint iDtcValue, ModelCategory impacts)
            : base(iDtcValueCollection, impacts)
        {
            mDtcValueCollection = iDtcValueCollection;
            mDtcValue = iDtcValue;

            InitializeComment();
        }
        public override bool Execute()
        {
            if (mDtcValueCollection == null)
                return false;

            // Duplicate value: Execute returns false and changes nothing.
            if (mDtcValueCollection.Contains(mDtcValue))
                return false;

            mDtcValueCollection.Add(mDtcValue);

            return true;
        }
        public override bool Undo()
        {
            if (mDtcValueCollection == null)
                return false;

            // Removes the single value that Execute added.
            mDtcValueCollection.Remove(mDtcValue);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New DTC-Value";
        }
        public override void InitializeComment()
        {
            Comment = mDtcValue.ToString();
        }
    }

    public class CmdDelDtcValue : Command
    {
        /// <summary>
        /// Stored as objects so callers can pass selection lists; an item only takes effect if its
        /// text is a decimal uint.
        /// </summary>
        private readonly List<object> mDtcValueList;
        private readonly VUIntCollection mDtcValueCollection;

        public CmdDelDtcValue(VUIntCollection iDtcValueCollection, uint iDtcValue, ModelCategory iImpacts)
            : base(iDtcValueCollection, iImpacts)
        {
            mDtcValueCollection = iDtcValueCollection;
            mDtcValueList = new List<object>();
            mDtcValueList.Add(iDtcValue);

            InitializeComment();
        }
        public CmdDelDtcValue(VUIntCollection iDtcValueCollection, List<object> iDtcValueList, ModelCategory iImpacts)
            : base(iDtcValueCollection, iImpacts)
        {
            mDtcValueCollection = iDtcValueCollection;
            mDtcValueList = iDtcValueList;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mDtcValueCollection == null)
                return false;

            if (mDtcValueList == null)
                return false;

            for (int i = 0; i < mDtcValueList.Count; ++i)
            {
                uint value;
                // Example: the item 42u gives "42", which parses and is removed if present; an
                // item whose text does not parse, or a value not in the collection, is skipped
                // without error.
                if (uint.TryParse(mDtcValueList[i].ToString(), out value) && mDtcValueCollection.Contains(value))
                    mDtcValueCollection.Remove(value);
            }

            return true;
        }
        public override bool Undo()
        {
            if (mDtcValueCollection == null)
                return false;

            if (mDtcValueList == null)
                return false;

            // Walks backward so values are re-added in the reverse of their removal order.
            for (int i = mDtcValueList.Count - 1; i >= 0; --i)
            {
                uint value;
                if (uint.TryParse(mDtcValueList[i].ToString(), out value)
                    && !mDtcValueCollection.Contains(value))
                    mDtcValueCollection.Add(value);
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // Only a count is shown, for example "3 DTC-Value(s)"; with a null or empty list
            // Comment is not assigned.
            if (mDtcValueList != null && mDtcValueList.Count > 0)
                Comment = mDtcValueList.Count + " DTC-Value(s)";
        }
    }
    #endregion
}
