/*
 * Replaces a VMux's default case with a given one and restores the previous case on undo. The name
 * is computed in the constructor, while the old case is still unknown, and Execute does not
 * recompute it. The New/Delete/Set choice therefore sees a null old case.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of set DefaultCase.
    /// </summary>
    public class CmdSetDefaultCase : Command
    {
        #region Nested Types

        #region Op_Data

        private VDefaultCase mOldDefaultCase;
        private readonly VDefaultCase mNewDefaultCase;

        #endregion

        #region Op_Code

        #region Op_Parent

        private readonly VMux mParent;

        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iParent">The parent</param>
        /// <param name="iNewDefaultCase">The new Default Case</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetDefaultCase(VMux iParent, VDefaultCase iNewDefaultCase, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDefaultCase = iNewDefaultCase;
            // At construction mOldDefaultCase is null, so this yields "New DefaultCase" whatever
            // the VMux already holds.
            InitializeComment();
        }

        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // The old case is captured before the overwrite so that Undo can put it back; it is
            // null if none was set.
            mOldDefaultCase = mParent.GetDefaultCase();
            mParent.SetDefaultCase(mNewDefaultCase);
            return true;
        }

        public override bool Undo()
        {
            mParent.SetDefaultCase(mOldDefaultCase);
            return true;
        }

        public override void InitializeCommandName()
        {
            if (mOldDefaultCase == null)
            {
                CommandName = "New";
            }
            else if (mNewDefaultCase == null)
            {
                CommandName = "Delete";
            }
            else
            {
                CommandName = "Set";
            }

            CommandName += " DefaultCase";
        }

        public override void InitializeComment()
        {
            InitializeCommandName();
            // Only the name carries information; the comment is cleared.
            Comment = string.Empty;
        }
        #endregion
    }
}
