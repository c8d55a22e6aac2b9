/*
 * Sets, adds or removes the physical default value of a qualified element as an undoable command,
 * supporting four parent types: VComparam, VInputParam, VOptionItem and VValue. Execute saves the
 * current value, writes the new one, and then derives both the command name and the comment from
 * the old and new pair. Undo writes the saved value back. A null value stands for "no default",
 * and the name becomes New, Delete or Set accordingly.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetPhysicalDefaultValue : Command
    {
        private string mOldPhysicalDefaultValue;
        private readonly string mNewPhysicalDefaultValue;
        private readonly VQualified mParent;

        public CmdSetPhysicalDefaultValue(VQualified iParent, string iNewPhysicalDefaultValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewPhysicalDefaultValue = iNewPhysicalDefaultValue;
        }

        public override bool Execute()
        {
            if (mParent is VComparam)
            {
                // VComparam is read without a presence check, unlike the other three types, which
                // record null when no default value exists.
                mOldPhysicalDefaultValue = (mParent as VComparam).GetPhysicalDefaultValue();
                (mParent as VComparam).SetPhysicalDefaultValue(mNewPhysicalDefaultValue);
            }
            else if (mParent is VInputParam)
            {
                // Recording null for an absent value lets InitializeComment label the change as
                // New and lets Undo write null back.
                mOldPhysicalDefaultValue = (mParent as VInputParam).HasPhysicalDefaultValue() ? (mParent as VInputParam).GetPhysicalDefaultValue() : null;
                (mParent as VInputParam).SetPhysicalDefaultValue(mNewPhysicalDefaultValue);
            }
            else if (mParent is VOptionItem)
            {
                mOldPhysicalDefaultValue = (mParent as VOptionItem).HasPhysicalDefaultValue() ? (mParent as VOptionItem).GetPhysicalDefaultValue() : null;
                (mParent as VOptionItem).SetPhysicalDefaultValue(mNewPhysicalDefaultValue);
            }
            else if (mParent is VValue)
            {
                mOldPhysicalDefaultValue = (mParent as VValue).HasPhysicalDefaultValue() ? (mParent as VValue).GetPhysicalDefaultValue() : null;
                (mParent as VValue).SetPhysicalDefaultValue(mNewPhysicalDefaultValue);
            }
            else
                return false;
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VComparam)
            {
                (mParent as VComparam).SetPhysicalDefaultValue(mOldPhysicalDefaultValue);
            }
            else if (mParent is VInputParam)
            {
                (mParent as VInputParam).SetPhysicalDefaultValue(mOldPhysicalDefaultValue);
            }
            else if (mParent is VOptionItem)
            {
                (mParent as VOptionItem).SetPhysicalDefaultValue(mOldPhysicalDefaultValue);
            }
            else if (mParent is VValue)
            {
                (mParent as VValue).SetPhysicalDefaultValue(mOldPhysicalDefaultValue);
            }
            else
                return false;
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Set Physical Default Value";
        }

        public override void InitializeComment()
        {
            // Checked before the new value, so a change from null to null is labeled New.
            if (mOldPhysicalDefaultValue == null)
            {
                this.CommandName = "New";
                this.Comment = mNewPhysicalDefaultValue;
            }
            else if (mNewPhysicalDefaultValue == null)
            {
                this.CommandName = "Delete";
                this.Comment = mOldPhysicalDefaultValue;
            }
            else
            {
                this.CommandName = "Set";
                this.Comment = mOldPhysicalDefaultValue + " -> " + mNewPhysicalDefaultValue;
            }
            // Appended to whichever verb was chosen above; for example, old "3" and new "5" gives
            // the name "Set Physical Default Value" and the comment "3 -> 5", while old null and
            // new "5" gives "New Physical Default Value" with the comment "5".
            this.CommandName += " Physical Default Value";
        }
    }
}
