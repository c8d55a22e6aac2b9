/*
 * Swaps the COMPU-INVERSE-VALUE of either a COMPU-SCALE or a COMPU-DEFAULT-VALUE and keeps the
 * replaced value for undo. Because the parent is a generic ODX element, Execute and Undo branch on
 * its runtime type and fail for any other type. After a successful Execute, the name reflects
 * whether a value was created, deleted or changed, and the comment shows the values on each side
 * of an arrow.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of set the COMPU-INVERSE-VALUE of a COMPU-SCALE / COMPU-DEFAULT-VALUE
    /// </summary>
    public class CmdSetCompuInverseValue : Command
    {
        #region Nested Types

        #region Op_Data

        /// <summary>
        /// Set by Execute from the parent's current inverse value. It stays null when there was
        /// none, which later selects the "New" wording.
        /// </summary>
        private VCompuInverseValue mOldCompuInverseValue;
        private readonly VCompuInverseValue mNewCompuInverseValue;

        #endregion

        #region Op_Code

        #region Op_Parent

        /// <summary>
        /// Must be a VCompuScale or a VCompuDefaultValue for Execute and Undo to act; any other
        /// element makes both return false.
        /// </summary>
        private readonly VOdxElement mParent;

        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iParent">The parent</param>
        /// <param name="iNewCompuInverseValue">The new Compu Inverse Value</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetCompuInverseValue(VOdxElement iParent, VCompuInverseValue iNewCompuInverseValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewCompuInverseValue = iNewCompuInverseValue;
        }

        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            // Each branch reads the old value before writing the new one, so the stored value is
            // the state just before the change.
            if (mParent is VCompuScale)
            {
                mOldCompuInverseValue = ((VCompuScale)mParent).GetCompuInverseValue();
                ((VCompuScale)mParent).SetCompuInverseValue(mNewCompuInverseValue);
            }
            else if (mParent is VCompuDefaultValue)
            {
                mOldCompuInverseValue = ((VCompuDefaultValue)mParent).GetCompuInverseValue();
                ((VCompuDefaultValue)mParent).SetCompuInverseValue(mNewCompuInverseValue);
            }
            else
            {
                // Unsupported parents change nothing, and no comment is built.
                return false;
            }

            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            // Restores the captured value through the same type branches as Execute. This also
            // writes back null when there was no inverse value before.
            if (mParent is VCompuScale)
            {
                ((VCompuScale)mParent).SetCompuInverseValue(mOldCompuInverseValue);
            }
            else if (mParent is VCompuDefaultValue)
            {
                ((VCompuDefaultValue)mParent).SetCompuInverseValue(mOldCompuInverseValue);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            // Null old is checked before null new. Example: old absent and new given, with a
            // VCompuScale parent, gives "New CompuScale's CompuInverseValue".
            if (mOldCompuInverseValue == null)
            {
                CommandName = "New ";
            }
            else if (mNewCompuInverseValue == null)
            {
                CommandName = "Delete ";
            }
            else
            {
                CommandName = "Set ";
            }

            // The VCompuDefaultValue case is tested first here, the reverse of Execute's order.
            // The two types are checked separately, so for a parent of either type the wording
            // matches its type.
            if (mParent is VCompuDefaultValue)
            {
                CommandName += "CompuDefaultValue's CompuInverseValue";
            }
            else if (mParent is VCompuScale)
            {
                CommandName += "CompuScale's CompuInverseValue";
            }
            else
            {
                CommandName += "CompuInverseValue";
            }
        }

        public override void InitializeComment()
        {
            InitializeCommandName();
            // Comment is cleared first so text doesn't build up across calls. Each side prefers V,
            // then the VT's base member. Example: V 1 replaced by V 2 gives "1 -> 2".
            Comment = string.Empty;

            if (mOldCompuInverseValue != null)
            {
                if (mOldCompuInverseValue.HasV())
                {
                    Comment += mOldCompuInverseValue.GetV();
                }
                else if (mOldCompuInverseValue.HasVt())
                {
                    Comment += mOldCompuInverseValue.GetVt().GetBaseMember();
                }
            }
            // The arrow appears only when both an old and a new value exist; creation shows only
            // the new value and deletion only the old one.
            if (mOldCompuInverseValue != null && mNewCompuInverseValue != null)
            {
                Comment += " -> ";
            }
            if (mNewCompuInverseValue != null)
            {
                if (mNewCompuInverseValue.HasV())
                {
                    Comment += mNewCompuInverseValue.GetV();
                }
                else if (mNewCompuInverseValue.HasVt())
                {
                    Comment += mNewCompuInverseValue.GetVt().GetBaseMember();
                }
            }
        }

        #endregion
    }
}
