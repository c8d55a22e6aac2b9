/*
 * Sets or clears the user selection string of a VDataformat and restores the previous one on undo.
 * Execute stores an absent selection as null, and that null value drives both the
 * New/Delete/Changing name and the arrow comment. The comment is rebuilt inside Execute, after the
 * old value is known.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of setting user_selection of data format.
    /// </summary>
    public class CmdSetDataformatUserSelection : Command
    {
        #region Nested Types

        #region Op_Data

        /// <summary>
        ///     The old user selection of dataformat.
        /// </summary>
        private string mOldUserSelection;

        /// <summary>
        ///     The new user selection of dataformat.
        /// </summary>
        private readonly string mNewUserSelection;

        #endregion

        #region Op_Code

        #region Op_Parent

        /// <summary>
        ///     The dataformat element.
        /// </summary>
        private readonly VDataformat mParent;

        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iParent">The parent</param>
        /// <param name="iNewUserSelection">The new user selection..</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetDataformatUserSelection(VDataformat iParent, string iNewUserSelection, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewUserSelection = iNewUserSelection;
        }

        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // An absent selection is stored as null, which the naming below reads as "New".
            mOldUserSelection = mParent.HasUserSelection() ? mParent.GetUserSelection() : null;
            mParent.SetUserSelection(mNewUserSelection);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mParent == null)
            {
                return false;
            }

            // Writes back the captured value, which is null when the format had no selection
            // before.
            mParent.SetUserSelection(mOldUserSelection);
            return true;
        }

        public override void InitializeCommandName()
        {
            // Example: old null and new "A" gives "New Flashdata's User selection"; old "A" and
            // new null gives "Delete Flashdata's User selection"; both set gives "Changing of
            // Flashdata's User selection".
            if (mOldUserSelection == null)
            {
                CommandName = "New Flashdata's User selection";
            }
            else if (mNewUserSelection == null)
            {
                CommandName = "Delete Flashdata's User selection";
            }
            else
            {
                CommandName = "Changing of Flashdata's User selection";
            }
        }
        public override void InitializeComment()
        {
            // Comment is assigned a non-null string here, so the arrow is added whenever a new
            // value is given. Example: old "A" and new "B" gives "A -> B"; no old value and new
            // "B" gives " -> B"; removing "A" gives just "A".
            Comment = mOldUserSelection ?? string.Empty;
            if (mNewUserSelection != null)
            {
                if (Comment != null)
                {
                    Comment += " -> ";
                }
                Comment += mNewUserSelection;
            }
        }
        #endregion
    }
}
