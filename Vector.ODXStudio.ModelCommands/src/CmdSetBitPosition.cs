/*
 * Undoable command that sets or clears the bit position of an element that is a
 * VDetermineNumberOfItems, VConfigItem, VPositionableParam or VSwitchKey. Execute records whether
 * a bit position existed and what its old value was, then writes the new value or resets it. Undo
 * uses those records to restore or reset, so it must follow Execute. After a successful Execute
 * the command name and comment are rebuilt from the recorded values, so the description shows the
 * actual change.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Set the bit position of VDetermineNumberofItems or VPositionableParam or VConfigItem or VSwitchKey
    /// </summary>
    public class CmdSetBitPosition : Command
    {
        /// <summary>
        /// Value read from the element before the change; it is read even when the element had no
        /// bit position, and in that case Undo ignores it.
        /// </summary>
        private uint mOldValue;
        private readonly uint mNewValue;
        /// <summary>
        /// True when the command is built by the constructor without a value, meaning Execute
        /// clears the bit position instead of setting it.
        /// </summary>
        private readonly bool mNewEmptyValue;
        /// <summary>
        /// True when the element had no bit position before Execute, so Undo resets rather than
        /// sets.
        /// </summary>
        private bool mOldEmptyValue;
        private readonly VOdxElement mParent;

        public CmdSetBitPosition(VOdxElement iParent, uint iNewBitPosition, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewBitPosition;
            mNewEmptyValue = false;
        }

        /// <summary>
        /// Clearing form: mNewValue stays 0, so the range check in Execute passes.
        /// </summary>
        public CmdSetBitPosition(VOdxElement iParent, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewEmptyValue = true;
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // range check
            if (mNewValue > 7)
            {
                // Bit positions are limited to 0..7; a value such as 8 is rejected here, before
                // anything is recorded or changed.
                return false;
            }

            // get old value and set the new value
            if (mParent is VDetermineNumberOfItems)
            {
                // The types are tested in this order and the first match wins; each branch records
                // the old state before writing, which Undo depends on.
                mOldEmptyValue = !((VDetermineNumberOfItems)mParent).HasBitPosition();
                mOldValue = ((VDetermineNumberOfItems)mParent).GetBitPosition();
                if (!mNewEmptyValue)
                {
                    ((VDetermineNumberOfItems)mParent).SetBitPosition(mNewValue);
                }
                else
                {
                    ((VDetermineNumberOfItems)mParent).ResetBitPosition();
                }
            }
            else if (mParent is VConfigItem)
            {
                mOldEmptyValue = !((VConfigItem)mParent).HasBitPosition();
                mOldValue = ((VConfigItem)mParent).GetBitPosition();
                if (!mNewEmptyValue)
                {
                    ((VConfigItem)mParent).SetBitPosition(mNewValue);
                }
                else
                {
                    ((VConfigItem)mParent).ResetBitPosition();
                }
            }
            else if (mParent is VPositionableParam)
            {
                mOldEmptyValue = !((VPositionableParam)mParent).HasBitPosition();
                mOldValue = ((VPositionableParam)mParent).GetBitPosition();
                if (!mNewEmptyValue)
                {
                    ((VPositionableParam)mParent).SetBitPosition(mNewValue);
                }
                else
                {
                    ((VPositionableParam)mParent).ResetBitPosition();
                }
            }
            else if (mParent is VSwitchKey)
            {
                mOldEmptyValue = !((VSwitchKey)mParent).HasBitPosition();
                mOldValue = ((VSwitchKey)mParent).GetBitPosition();
                if (!mNewEmptyValue)
                {
                    ((VSwitchKey)mParent).SetBitPosition(mNewValue);
                }
                else
                {
                    ((VSwitchKey)mParent).ResetBitPosition();
                }
            }
            else
            {
                // An element of any other type is left alone and Execute returns false.
                return false;
            }

            // Rebuilds the name and comment now that the old state is known; for example, old 3
            // and new 5 on a VSwitchKey give "Set Switch Key's Bit Position" with the comment "3
            // -> 5".
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            // A null element matches no branch, so Undo then returns false.
            if (mParent is VDetermineNumberOfItems)
            {
                if (!mOldEmptyValue)
                {
                    ((VDetermineNumberOfItems)mParent).SetBitPosition(mOldValue);
                }
                else
                {
                    ((VDetermineNumberOfItems)mParent).ResetBitPosition();
                }
            }
            else if (mParent is VConfigItem)
            {
                if (!mOldEmptyValue)
                {
                    ((VConfigItem)mParent).SetBitPosition(mOldValue);
                }
                else
                {
                    ((VConfigItem)mParent).ResetBitPosition();
                }
            }
            else if (mParent is VPositionableParam)
            {
                if (!mOldEmptyValue)
                {
                    ((VPositionableParam)mParent).SetBitPosition(mOldValue);
                }
                else
                {
                    ((VPositionableParam)mParent).ResetBitPosition();
                }
            }
            else if (mParent is VSwitchKey)
            {
                if (!mOldEmptyValue)
                {
                    ((VSwitchKey)mParent).SetBitPosition(mOldValue);
                }
                else
                {
                    ((VSwitchKey)mParent).ResetBitPosition();
                }
            }
            else
            {
                return false;
            }

            return true;
        }


        public override void InitializeCommandName()
        {
            CommandName = "Setting of a Bit Position";
        }

        public override void InitializeComment()
        {
            // The verb comes from the recorded state: no old position gives "New" with the new
            // value, a clearing command gives "Delete" with the old value, and otherwise "Set"
            // with "old -> new". This replaces the name set by InitializeCommandName.
            if (mOldEmptyValue)
            {
                CommandName = "New";
                Comment = mNewValue.ToString();
            }
            else if (mNewEmptyValue)
            {
                CommandName = "Delete";
                Comment = mOldValue.ToString();
            }
            else
            {
                CommandName = "Set";
                Comment = "" + mOldValue + " -> " + mNewValue;
            }

            if (mParent is VDetermineNumberOfItems)
            {
                CommandName += " Determine Number Of Items";
            }
            else if (mParent is VConfigItem)
            {
                // Config items and positionable params add their name through
                // ModelHelpers.GetLongShortName, while the other types add only the type text.
                CommandName += " Config Item's '" + ModelHelpers.GetLongShortName((VConfigItem)mParent) + "'";
            }
            else if (mParent is VPositionableParam)
            {
                CommandName += " Positionable Param's '" + ModelHelpers.GetLongShortName((VPositionableParam)mParent) + "'";
            }
            else if (mParent is VSwitchKey)
            {
                CommandName += " Switch Key's";
            }
            CommandName += " Bit Position";
        }
    }
}
