/*
 * Sets a comparam's display level, or removes it when the two-argument constructor is used, and on
 * undo restores the earlier state, which is either a value or no value. Two flags track presence:
 * mNewEmptyValue is fixed by the chosen constructor, and mOldEmptyValue is recorded by Execute.
 * These flags select SetDisplayLevel or ResetDisplayLevel in both directions. They also pick the
 * New/Delete/Set wording of the name and comment.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of setting DisplayLevel of Comparam
    /// </summary>
    public class CmdSetDisplayLevel : Command
    {
        #region Nested Types

        #region Op_Data

        /// <summary>
        /// The old level as read in Execute. Undo uses it only when mOldEmptyValue is false.
        /// </summary>
        private uint mOldValue;
        private readonly uint mNewValue;
        /// <summary>
        /// True only for the removal constructor, where mNewValue keeps its default of 0.
        /// </summary>
        private readonly bool mNewEmptyValue;
        private bool mOldEmptyValue;
        #endregion

        #region Op_Code

        #region Op_Parent

        /// <summary>
        ///     The comparam element.
        /// </summary>
        private readonly VBaseComparam mParent;

        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iParent">The comparam to set the display level of.</param>
        /// <param name="iNewDisplayLevel">The new display level.</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetDisplayLevel(VBaseComparam iParent, uint iNewDisplayLevel, ModelCategory iImpacts)
           : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewDisplayLevel;
            mNewEmptyValue = false;
        }
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iParent">The comparam to remove the display level from.</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetDisplayLevel(VBaseComparam iParent, ModelCategory iImpacts)
           : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewEmptyValue = true;
        }
        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }
            // Levels above 5 are rejected before anything is read or changed. The removal
            // constructor leaves mNewValue at 0, so it passes this check.
            if (mNewValue > 5)  // valid range is from 0 to 5
            {
                return false;
            }
            // Recorded before the change so that Undo knows whether to restore a value or reset to
            // none.
            mOldEmptyValue = !mParent.HasDisplayLevel();

            // Read even when no level is present; in that case Undo resets instead of using this
            // value.
            mOldValue = mParent.GetDisplayLevel();
            if (!mNewEmptyValue)
            {
                mParent.SetDisplayLevel(mNewValue);
            }
            else
            {
                mParent.ResetDisplayLevel();
            }
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            // Example: a comparam at level 3 is set to 5, and Undo sets 3 again. A comparam
            // without a level is set to 2, and Undo resets it to none.
            if (!mOldEmptyValue)
            {
                mParent.SetDisplayLevel(mOldValue);
            }
            else
            {
                mParent.ResetDisplayLevel();
            }
            return true;
        }


        /// <summary>
        ///     Initialize the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            // Absence before takes priority over removal, so removing a level that was never set
            // is named "New". Example: removing level 3 from a complex comparam named X gives
            // "Delete ComplexComparam's 'X' DisplayLevel".
            if (mOldEmptyValue)
            {
                CommandName = "New";
            }
            else if (mNewEmptyValue)
            {
                CommandName = "Delete";
            }
            else
            {
                CommandName = "Set";
            }
            // Only VComplexComparam gets its own wording; any other comparam type falls to the
            // plain "Comparam's" wording.
            if (mParent is VComplexComparam)
            {
                CommandName += " ComplexComparam's";
            }
            else
            {
                CommandName += " Comparam's";
            }
            if (mParent != null)
            {
                CommandName = CommandName + " '" + ModelHelpers.GetLongShortName(mParent) + "' DisplayLevel";
            }
            else
            {
                CommandName += " DisplayLevel";
            }
        }

        /// <summary>
        ///     Initialize the comment for the command.
        /// </summary>
        public override void InitializeComment()
        {
            InitializeCommandName();
            // Only one side is shown when the level is created or removed: creating 4 gives "4",
            // removing 3 gives "3", and changing 3 to 4 gives "3 -> 4".
            if (mOldEmptyValue)
            {
                Comment = mNewValue.ToString();
                return;
            }
            if (mNewEmptyValue)
            {
                Comment = mOldValue.ToString();
                return;
            }

            Comment = mOldValue + " -> " + mNewValue;
        }
        #endregion
    }
}
