/*
 * Undoable command that changes the byte position of a VPositionableParam, VConfigItem,
 * VDetermineNumberOfItems, VMux or VSwitchKey. Execute picks the branch by runtime type, records
 * the old value, writes the new one and then rebuilds the command name and comment. Undo writes
 * the recorded value back. Only the VPositionableParam branch checks for an absent position and
 * can reset it.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Set byte position of a VPositionableParam, VConfigItem, VDetermineNumberofItem, VMux or VSwitchKey
    /// </summary>
    public class CmdSetBytePosition : Command
    {
        /// <summary>
        /// Byte position read from the element before Execute changed it; Undo writes it back.
        /// </summary>
        private uint mOldValue;
        private readonly uint mNewValue;
        /// <summary>
        /// Set by the value-less constructor; only the VPositionableParam branch acts on it, by
        /// resetting the position.
        /// </summary>
        private readonly bool mNewEmptyValue;
        /// <summary>
        /// Set from HasBytePosition only for VPositionableParam; the other branches set it to
        /// false, so their Undo always writes mOldValue.
        /// </summary>
        private bool mOldEmptyValue;
        private readonly VOdxElement mParent;

        public CmdSetBytePosition(VOdxElement iParent, uint iNewBytePosition, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewBytePosition;
            mNewEmptyValue = false;
        }

        /// <summary>
        /// Clearing form: mNewValue keeps its default of 0.
        /// </summary>
        public CmdSetBytePosition(VOdxElement iParent, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewEmptyValue = true;
        }

        public override bool Execute()
        {
            // A null element matches no type test and ends in the final return false.
            if (mParent is VPositionableParam)
            {
                mOldEmptyValue = !((VPositionableParam)mParent).HasBytePosition();
                mOldValue = ((VPositionableParam)mParent).GetBytePosition();
                if (!mNewEmptyValue)
                {
                    ((VPositionableParam)mParent).SetBytePosition(mNewValue);
                }
                else
                {
                    ((VPositionableParam)mParent).ResetBytePosition();
                }
            }
            else if (mParent is VConfigItem)
            {
                // For these four types the old position is treated as present and mNewValue is
                // written directly.
                mOldEmptyValue = false;
                mOldValue = ((VConfigItem)mParent).GetBytePosition();
                ((VConfigItem)mParent).SetBytePosition(mNewValue);
            }
            else if (mParent is VDetermineNumberOfItems)
            {
                mOldEmptyValue = false;
                mOldValue = ((VDetermineNumberOfItems)mParent).GetBytePosition();
                ((VDetermineNumberOfItems)mParent).SetBytePosition(mNewValue);
            }
            else if (mParent is VMux)
            {
                mOldEmptyValue = false;
                mOldValue = ((VMux)mParent).GetBytePosition();
                ((VMux)mParent).SetBytePosition(mNewValue);
            }
            else if (mParent is VSwitchKey)
            {
                mOldEmptyValue = false;
                mOldValue = ((VSwitchKey)mParent).GetBytePosition();
                ((VSwitchKey)mParent).SetBytePosition(mNewValue);
            }
            else
            {
                // Unknown element types leave the model unchanged and skip the description update.
                return false;
            }

            // Rebuilds the description from the recorded values; for example, a VMux moved from 4
            // to 6 gives "Set Mux's Byte Position" with the comment "4 -> 6".
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VPositionableParam)
            {
                // Restores the previous state: a param that had no byte position is reset,
                // otherwise the old value is set back.
                if (!mOldEmptyValue)
                {
                    ((VPositionableParam)mParent).SetBytePosition(mOldValue);
                }
                else
                {
                    ((VPositionableParam)mParent).ResetBytePosition();
                }
            }
            else if (mParent is VConfigItem)
            {
                ((VConfigItem)mParent).SetBytePosition(mOldValue);
            }
            else if (mParent is VDetermineNumberOfItems)
            {
                ((VDetermineNumberOfItems)mParent).SetBytePosition(mOldValue);
            }
            else if (mParent is VMux)
            {
                ((VMux)mParent).SetBytePosition(mOldValue);
            }
            else if (mParent is VSwitchKey)
            {
                ((VSwitchKey)mParent).SetBytePosition(mOldValue);
            }
            else
            {
                return false;
            }
            return true;
        }


        public override void InitializeCommandName()
        {
            CommandName = "Setting of Byte Position";
        }


        public override void InitializeComment()
        {
            // The verb follows the recorded state in this order: "New" when there was no old
            // position, "Delete" for a clearing command, otherwise "Set". This overwrites the name
            // set by InitializeCommandName.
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

            if (mParent is VPositionableParam)
            {
                CommandName += " Positionable Param's";
            }
            else if (mParent is VConfigItem)
            {
                CommandName += " Config Item's";
            }
            else if (mParent is VDetermineNumberOfItems)
            {
                CommandName += " Determine Number of Items's";
            }
            else if (mParent is VMux)
            {
                CommandName += " Mux's";
            }
            else if (mParent is VSwitchKey)
            {
                CommandName += " Switch Key's";
            }
            CommandName += " Byte Position";
        }
    }
}
