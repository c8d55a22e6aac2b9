/*
 * Undoable command that sets the simple-or-complex value choice on either a VComparamRef or a
 * VLinkComparamRef, depending on which constructor is used. Each constructor fills only its own
 * reference field. Execute and Undo act on whichever field is non-null, checking the VComparamRef
 * first. Execute records the existing choice, or null if HasSimpleValueComplexValueChoice reports
 * none, and then sets the new one. Undo sets the recorded choice back, which may be null.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdSetValueChoice.
    /// </summary>
    public class CmdSetValueChoice : Command
    {
        public CmdSetValueChoice(VComparamRef iComparamRef, ISimpleValueComplexValueChoice iNewValueChoice, ModelCategory iImpacts)
            : base(iComparamRef, iImpacts)
        {
            // Only this field is filled and the other stays null, which is how Execute and Undo
            // know which element to act on.
            mComparamRef = iComparamRef;
            mNewValueChoice = iNewValueChoice;
        }

        public CmdSetValueChoice(VLinkComparamRef iLinkComparamRef, ISimpleValueComplexValueChoice iNewValueChoice, ModelCategory iImpacts)
            : base(iLinkComparamRef, iImpacts)
        {
            mLinkComparamRef = iLinkComparamRef;
            mNewValueChoice = iNewValueChoice;
        }

        public override bool Execute()
        {
            if (mComparamRef != null)
            {
                // Null stands for "no choice present", so Undo passes null to restore that state.
                mOldValueChoice = mComparamRef.HasSimpleValueComplexValueChoice() ? mComparamRef.GetSimpleValueComplexValueChoice() : null;
                mComparamRef.SetSimpleValueComplexValueChoice(mNewValueChoice);
            }
            else if (mLinkComparamRef != null)
            {
                mOldValueChoice = mLinkComparamRef.HasSimpleValueComplexValueChoice() ? mLinkComparamRef.GetSimpleValueComplexValueChoice() : null;
                mLinkComparamRef.SetSimpleValueComplexValueChoice(mNewValueChoice);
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
            if (mComparamRef != null)
            {
                mComparamRef.SetSimpleValueComplexValueChoice(mOldValueChoice);
            }
            else if (mLinkComparamRef != null)
            {
                mLinkComparamRef.SetSimpleValueComplexValueChoice(mOldValueChoice);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Set";
        }

        public override void InitializeComment()
        {
            // These defaults apply when both the old and the new choice are null: the comment is
            // "Value" and the name stays as it is.
            Comment = "Value";

            if (mNewValueChoice != null)
            {
                // A new choice with no previous one is named "New". Replacing an existing choice
                // keeps the current name. The comment names the kind of the new choice.
                CommandName = mOldValueChoice == null? "New": CommandName;
                Comment = mNewValueChoice.IsSimpleValue()? "SimpleValue": "ComplexValue";
            }
            else if (mOldValueChoice != null)
            {
                // Reached only when the new choice is null, so this branch always names the change
                // "Delete" and describes the kind of the removed choice.
                CommandName = mNewValueChoice == null? "Delete": CommandName;
                Comment = mOldValueChoice != null && mOldValueChoice.IsSimpleValue() ? "SimpleValue" : "ComplexValue";
            }
        }

        private ISimpleValueComplexValueChoice mOldValueChoice;
        private readonly ISimpleValueComplexValueChoice mNewValueChoice;
        private readonly VComparamRef mComparamRef;
        private readonly VLinkComparamRef mLinkComparamRef;
    }
}
