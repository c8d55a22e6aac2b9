/*
 * Undoable command that sets the expected value string of a matching component, a matching base
 * variant parameter or a matching parameter. Execute tests the parent against these three types in
 * that order, saves the current value and writes the new one. Undo writes the saved value back
 * through the same type test. Any other parent makes both methods return false. The comment shows
 * the change as "old->new" and is built after Execute, once the old value is known.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetExpectedValue : Command
    {
        /// <summary>
        /// Filled by Execute; Undo without a prior Execute writes null.
        /// </summary>
        private string mOldExpectedValue;
        private readonly string mNewExpectedValue;
        private readonly VOdxElement mParent;

        public CmdSetExpectedValue(VOdxElement iParent, string iNewExpectedValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewExpectedValue = iNewExpectedValue;
        }

        public override bool Execute()
        {
            if (mParent is VMatchingComponent)
            {
                // Read before the setter so Undo can restore it and the comment can show it.
                mOldExpectedValue = ((VMatchingComponent)mParent).GetExpectedValue();
                ((VMatchingComponent)mParent).SetExpectedValue(mNewExpectedValue);
            }
            else if (mParent is VMatchingBaseVariantParameter)
            {
                mOldExpectedValue = ((VMatchingBaseVariantParameter)mParent).GetExpectedValue();
                ((VMatchingBaseVariantParameter)mParent).SetExpectedValue(mNewExpectedValue);
            }
            else if (mParent is VMatchingParameter)
            {
                mOldExpectedValue = ((VMatchingParameter)mParent).GetExpectedValue();
                ((VMatchingParameter)mParent).SetExpectedValue(mNewExpectedValue);
            }
            else
            {
                // Unsupported parent: no value is changed and no comment is built.
                return false;
            }
            // Built here, not in the constructor, because it needs the old value read above.
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VMatchingComponent)
            {
                ((VMatchingComponent)mParent).SetExpectedValue(mOldExpectedValue);
            }
            else if (mParent is VMatchingBaseVariantParameter)
            {
                ((VMatchingBaseVariantParameter)mParent).SetExpectedValue(mOldExpectedValue);
            }
            else if (mParent is VMatchingParameter)
            {
                ((VMatchingParameter)mParent).SetExpectedValue(mOldExpectedValue);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of ExpectedValue";
        }

        public override void InitializeComment()
        {
            // Example: old "5" and new "7" give "5->7"; C# concatenation treats null as empty, so
            // a null old value gives "->7".
            Comment = mOldExpectedValue + "->" + mNewExpectedValue;
        }
    }
}
