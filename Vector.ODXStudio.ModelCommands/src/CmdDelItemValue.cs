/*
 * Deletes one or more item values from a VItemValueCollection and restores them on undo. Execute
 * removes each VItemValue entry front to back, and Undo adds them back to front. Entries of other
 * types are skipped by both. The Comment quotes what GetPhysConstantValue returns for each entry.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelItemValue

    public class CmdDelItemValue : Command
    {
        private readonly List<VOdxElement> mItemValueList;
        private readonly VItemValueCollection mItemValueCollection;

        public CmdDelItemValue(VItemValueCollection iItemValueCollection, VItemValue iItemValue, ModelCategory iImpacts)
            : base(iItemValueCollection, iImpacts)
        {
            mItemValueCollection = iItemValueCollection;
            mItemValueList = new List<VOdxElement>();
            // A single value is wrapped in a one-entry list, so the rest of the class works only
            // with the list form.
            mItemValueList.Add(iItemValue);

            InitializeComment();
        }

        public CmdDelItemValue(VItemValueCollection iItemValueCollection, List<VOdxElement> iItemValueList, ModelCategory iImpacts)
            : base(iItemValueCollection, iImpacts)
        {
            mItemValueCollection = iItemValueCollection;
            // Stores the caller's list by reference, so entries the caller adds or removes later
            // change what Execute and Undo process.
            mItemValueList = iItemValueList;

            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mItemValueCollection == null)
            {
                return false;
            }

            if (mItemValueList == null)
            {
                return false;
            }

            for (int i = 0; i < mItemValueList.Count; i++)
            {
                VItemValue iv = mItemValueList[i] as VItemValue;

                if (iv != null)
                {
                    mItemValueCollection.Remove(iv);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mItemValueCollection == null)
            {
                return false;
            }

            if (mItemValueList == null)
            {
                return false;
            }

            // Walks backward, reversing the order in which Execute removed the values.
            for (int i = mItemValueList.Count - 1; i >= 0; i--)
            {
                VItemValue iv = mItemValueList[i] as VItemValue;

                if (iv != null)
                {
                    mItemValueCollection.Add(iv);
                }
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // Unlike Execute, this casts each entry directly, so every entry must be a VItemValue
            // or the cast throws InvalidCastException during construction.
            if (mItemValueList != null && mItemValueList.Count > 0)
            {
                if (mItemValueList.Count == 1)
                {
                    Comment = "Item Value '" + ((VItemValue)mItemValueList[0]).GetPhysConstantValue() + "'";
                }
                else
                {
                    // Example: two values whose GetPhysConstantValue returns "1" and "2" give
                    // "Item Values '1', '2'". Because Comment starts empty, the first pass writes
                    // the prefix.
                    Comment = string.Empty;
                    for (int i = 0; i < mItemValueList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "Item Values '" + ((VItemValue)mItemValueList[i]).GetPhysConstantValue() + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ((VItemValue)mItemValueList[i]).GetPhysConstantValue() + "'";
                        }
                    }
                }
            }
        }

        #endregion
    }

    #endregion
}
