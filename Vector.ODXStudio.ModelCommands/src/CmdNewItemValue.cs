/*
 * Undoable command that adds a VItemValue to a VItemValueCollection on Execute and removes that
 * same value on Undo, with both references fixed in the constructor.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// create a new ItemValue
    /// </summary>
    public class CmdNewItemValue : Command
    {
        #region fields
        // our members
        private readonly VItemValue mItemValue;
        /// <summary>
        /// Kept together with mItemValue so that Undo removes exactly the value that Execute added.
        /// </summary>
        private readonly VItemValueCollection mItemValueCollection;
        #endregion

        public CmdNewItemValue(VItemValueCollection iItemValueCollection, VItemValue iItemValue, ModelCategory iImpacts)
            : base(iItemValueCollection, iImpacts)
        {
            mItemValueCollection = iItemValueCollection;
            mItemValue = iItemValue;
            InitializeComment();
        }

        #region Command members

        public override bool Execute()
        {
            // Execute returns false without changes when the collection or the value is null.
            if (mItemValueCollection == null)
            {
                return false;
            }

            if (mItemValue == null)
            {
                return false;
            }

            mItemValueCollection.Add(mItemValue);

            return true;
        }


        public override bool Undo()
        {
            if (mItemValueCollection == null)
            {
                return false;
            }

            // Undo returns true whenever the collection exists, even if the value was never added.
            mItemValueCollection.Remove(mItemValue);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Config Record";
        }
        #endregion
    }
}
