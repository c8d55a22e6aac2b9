/*
 * Undoable command that sets the string value of a VPreConditionStateRef or a VStateTransitionRef.
 * Execute and Undo both branch on the parent's runtime type. Execute saves the old value, writes
 * the new one and then builds the name and comment. Undo writes the saved value back. Other parent
 * types make both methods return false. The name and comment treat null as "absent", which
 * produces the wording New, Delete or Set.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdSetValue.
    /// </summary>
    public class CmdSetValue : Command
    {
        public CmdSetValue(VOdxElement iParent, string iNewValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewValue;
        }

        public override bool Execute()
        {
            if (mParent is VPreConditionStateRef)
            {
                // Saved first so that Undo can restore it and so that the name can tell New from
                // Set.
                mOldValue = ((VPreConditionStateRef)mParent).GetValue();
                ((VPreConditionStateRef)mParent).SetValue(mNewValue);
            }
            else if (mParent is VStateTransitionRef)
            {
                mOldValue = ((VStateTransitionRef)mParent).GetValue();
                ((VStateTransitionRef)mParent).SetValue(mNewValue);
            }
            else
            {
                return false;
            }

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            if (mParent is VPreConditionStateRef)
            {
                ((VPreConditionStateRef)mParent).SetValue(mOldValue);
            }
            else if (mParent is VStateTransitionRef)
            {
                ((VStateTransitionRef)mParent).SetValue(mOldValue);
            }
            else
            {
                return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            // Null checks pick the verb before the element kind is appended. Example: an old value
            // of null and a new value of "On" on a VStateTransitionRef yield "New
            // StateTransitionRef's Value".
            if (mOldValue == null)
            {
                CommandName = "New";
            }
            else if (mNewValue == null)
            {
                CommandName = "Delete";
            }
            else
            {
                CommandName = "Set";
            }

            if (mParent is VPreConditionStateRef)
            {
                CommandName += " PreConditionStateRef's Value";
            }
            else if (mParent is VStateTransitionRef)
            {
                CommandName += " StateTransitionRef's Value";
            }
            else
            {
                CommandName += " Value";
            }
        }

        public override void InitializeComment()
        {
            // Refreshes the name as well, because the name depends on mOldValue, which is only
            // known after Execute.
            InitializeCommandName();
            if (mOldValue == null)
            {
                Comment = mNewValue;
            }
            else if (mNewValue == null)
            {
                Comment = mOldValue;
            }
            else
            {
                // Example: "A" to "B" gives "A->B". When one side is missing, only the other value
                // is shown.
                Comment = mOldValue + "->" + mNewValue;
            }
        }

        private string mOldValue;
        private readonly string mNewValue;
        private readonly VOdxElement mParent;
    }
}
