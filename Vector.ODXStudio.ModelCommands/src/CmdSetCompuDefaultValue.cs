/*
 * Swaps the COMPU-DEFAULT-VALUE of either a COMPU-INTERNAL-TO-PHYS or a COMPU-PHYS-TO-INTERNAL
 * element and keeps the replaced value for undo. The parent is typed only as a generic ODX
 * element, so Execute and Undo dispatch on its runtime type and return false for anything else.
 * Execute captures the old value first. InitializeComment then derives a New/Delete/Set name from
 * which of old and new are null, and formats the change as "old -> new".
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of set the COMPU-DEFAULT-VALUE of a COMPU-INTERNAL-TO-PHYS / COMPU-PHYS-TO-INTERNAL
    /// </summary>
    public class CmdSetCompuDefaultValue : Command
    {
        #region Nested Types

        #region Op_Data

        /// <summary>
        /// Filled by Execute and null until then. It is also null afterwards when the parent had no
        /// default value, which makes the name start with "New".
        /// </summary>
        private VCompuDefaultValue mOldCompuDefaultValue;
        private readonly VCompuDefaultValue mNewCompuDefaultValue;

        #endregion

        #region Op_Code

        #region Op_Parent

        private readonly VOdxElement mParent;

        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iParent">The parent</param>
        /// <param name="iNewCompuDefaultValue">The new Compu Default Value</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetCompuDefaultValue(VOdxElement iParent, VCompuDefaultValue iNewCompuDefaultValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewCompuDefaultValue = iNewCompuDefaultValue;
        }

        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            // Each supported parent type is cast separately to reach its own get/set pair. In both
            // branches the old value is read before the new one is written, so the captured value
            // is the pre-change state.
            if (mParent is VCompuInternalToPhys)
            {
                mOldCompuDefaultValue = ((VCompuInternalToPhys)mParent).GetCompuDefaultValue();
                ((VCompuInternalToPhys)mParent).SetCompuDefaultValue(mNewCompuDefaultValue);
            }
            else if (mParent is VCompuPhysToInternal)
            {
                mOldCompuDefaultValue = ((VCompuPhysToInternal)mParent).GetCompuDefaultValue();
                ((VCompuPhysToInternal)mParent).SetCompuDefaultValue(mNewCompuDefaultValue);
            }
            else
            {
                // Any other parent type leaves the model untouched and skips building the comment.
                return false;
            }

            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            // Undo mirrors Execute's type dispatch and writes back whatever was captured,
            // including null when the parent had no default value before.
            if (mParent is VCompuInternalToPhys)
            {
                ((VCompuInternalToPhys)mParent).SetCompuDefaultValue(mOldCompuDefaultValue);
            }
            else if (mParent is VCompuPhysToInternal)
            {
                ((VCompuPhysToInternal)mParent).SetCompuDefaultValue(mOldCompuDefaultValue);
            }
            else
            {
                return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            // A null old value is tested first, so replacing nothing with nothing is also named
            // "New". Example: old null, new set, parent COMPU-INTERNAL-TO-PHYS gives "New
            // CompuInternalToPhys's CompuDefaultValue". Old set and new null gives "Delete
            // CompuInternalToPhys's CompuDefaultValue".
            if (mOldCompuDefaultValue == null)
            {
                CommandName = "New ";
            }
            else if (mNewCompuDefaultValue == null)
            {
                CommandName = "Delete ";
            }
            else
            {
                CommandName = "Set ";
            }

            if (mParent is VCompuInternalToPhys)
            {
                CommandName += "CompuInternalToPhys's CompuDefaultValue";
            }
            else if (mParent is VCompuPhysToInternal)
            {
                CommandName += "CompuPhysToInternal's CompuDefaultValue";
            }
            else
            {
                CommandName += "CompuDefaultValue";
            }
        }

        public override void InitializeComment()
        {
            InitializeCommandName();
            // Comment is cleared first so that repeated calls don't pile up text. Each side shows
            // V if present, else the VT's base member, else nothing. Example: old V 3 and new V 7
            // gives "3 -> 7"; deleting an old V 3 gives just "3".
            Comment = string.Empty;

            if (mOldCompuDefaultValue != null)
            {
                if (mOldCompuDefaultValue.HasV())
                {
                    Comment += mOldCompuDefaultValue.GetV();
                }
                else if (mOldCompuDefaultValue.HasVt())
                {
                    Comment += mOldCompuDefaultValue.GetVt().GetBaseMember();
                }
            }
            // The arrow appears only when both sides exist, so a creation or a deletion shows a
            // single value.
            if (mOldCompuDefaultValue != null && mNewCompuDefaultValue != null)
            {
                Comment += " -> ";
            }
            if (mNewCompuDefaultValue != null)
            {
                if (mNewCompuDefaultValue.HasV())
                {
                    Comment += mNewCompuDefaultValue.GetV();
                }
                else if (mNewCompuDefaultValue.HasVt())
                {
                    Comment += mNewCompuDefaultValue.GetVt().GetBaseMember();
                }
            }
        }

        #endregion
    }
}
