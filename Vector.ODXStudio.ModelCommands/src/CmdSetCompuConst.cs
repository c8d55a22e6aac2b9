/*
 * Replaces the COMPU-CONST / COMPU-RATIONAL-COEFFS choice of a VCompuScale with a given
 * COMPU-CONST, and restores the earlier choice on undo. Execute reads and stores the scale's
 * current choice before overwriting it, so Undo only restores something once Execute has run.
 * After the change, Execute builds the command name and appends the new constant's value to the
 * comment.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of set the COMPU-CONST of a COMPU-SCALE
    /// </summary>
    public class CmdSetCompuConst : Command
    {
        #region Nested Types

        #region Op_Data

        /// <summary>
        /// Holds the choice the scale had before Execute, which may be a rational-coefficients
        /// object rather than a constant. Undo writes it back unchanged, including null.
        /// </summary>
        private ICompuConstCompuRationalCoeffsChoice mOldChoice;
        private readonly VCompuConst mNewCompuConst;

        #endregion

        #region Op_Code

        #region Op_Parent

        private readonly VCompuScale mParent;

        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iParent">The parent</param>
        /// <param name="iNewCompuConst">The new Compu Const</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetCompuConst(VCompuScale iParent, VCompuConst iNewCompuConst, ModelCategory iImpacts)
            : base((VOdxElement)iParent, iImpacts)
        {
            mParent = iParent;
            mNewCompuConst = iNewCompuConst;
        }

        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            // With no scale there is nothing to read or replace, so the command reports failure
            // instead of throwing.
            if (mParent == null)
            {
                return false;
            }

            mOldChoice = mParent.GetCompuConstCompuRationalCoeffsChoice();
            mParent.SetCompuConstCompuRationalCoeffsChoice(mNewCompuConst);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mParent == null)
            {
                return false;
            }

            mParent.SetCompuConstCompuRationalCoeffsChoice(mOldChoice);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Set CompuConst";
        }

        public override void InitializeComment()
        {
            InitializeCommandName();
            // The comment text is the numeric V when present, otherwise the VT's base member. A
            // null constant, or one with neither, leaves the comment as it was. The text is
            // appended with += rather than assigned, so it adds to whatever Comment already held.
            if (mNewCompuConst != null)
            {
                if (mNewCompuConst.HasV())
                {
                    Comment += mNewCompuConst.GetV().ToString();
                    return;
                }
                if (mNewCompuConst.HasVt())
                {
                    Comment += mNewCompuConst.GetVt().GetBaseMember();
                }
            }
        }
        #endregion
    }
}
