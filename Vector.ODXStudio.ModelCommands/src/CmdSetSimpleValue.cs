using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands {
    /// <summary>
    /// Sets a new SimpleValueComplexValueChoice to an VComparamRef or to a VLinkComparamRef element.
    /// </summary>
    public class CmdSetSimpleValue : Command {
        /// <summary>
        /// Null when the parent held no choice or held a complex value; only the comment uses it.
        /// </summary>
        private VSimpleValue mOldSimpleValue;
        /// <summary>
        /// The choice held before Execute, whatever it held; Undo writes it back.
        /// </summary>
        private ISimpleValueComplexValueChoice mOldChoice;
        private readonly VSimpleValue mNewSimpleValue;
        private readonly VOdxElement mParent;

        /// <summary>
        /// Creates a new Instance of this type.
        /// </summary>
        /// <param name="iParent">The parent element to be modified.</param>
        /// <param name="iNewSimpleValue">The new simplevalue element to be written to the parent element.</param>
        /// <param name="iImpacts">The (possible) impact of the element in the file tree.</param>
        public CmdSetSimpleValue(VOdxElement iParent,
                                 VSimpleValue iNewSimpleValue,
                                 ModelCategory iImpacts)
            : base(iParent, iImpacts) {
            mParent = iParent;
            mNewSimpleValue = iNewSimpleValue;
        }


        /// <summary>
        /// Executes this command: Sets a new SimpleValueComplexValueChoice to an VComparamRef or to a VLinkComparamRef element.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Execute() {
            //Surrogate for not-instantiated object mParent
            if (mParent == null) {
                return false;
            }

            // VLinkComparamRef is tested before VComparamRef, and the first matching branch wins.
            if (mParent is VLinkComparamRef) {
                var xLinkComparamRef = mParent as VLinkComparamRef;
                // Reset so that a value from an earlier Execute cannot show in the comment.
                mOldSimpleValue = null;
                // Only a simple value is kept for the comment; Undo uses the whole choice.
                if (xLinkComparamRef.HasSimpleValueComplexValueChoice()
                    && xLinkComparamRef.GetSimpleValueComplexValueChoice().IsSimpleValue()) {
                    mOldSimpleValue = xLinkComparamRef.GetSimpleValueComplexValueChoice().GetAsSimpleValue();
                }
                mOldChoice = xLinkComparamRef.GetSimpleValueComplexValueChoice();
                xLinkComparamRef.SetSimpleValueComplexValueChoice(mNewSimpleValue);
            }
            else if (mParent is VComparamRef) {
                var xComparamRef = mParent as VComparamRef;
                mOldSimpleValue = null;
                if (xComparamRef.HasSimpleValueComplexValueChoice()
                    && xComparamRef.GetSimpleValueComplexValueChoice().IsSimpleValue()) {
                    mOldSimpleValue = xComparamRef.GetSimpleValueComplexValueChoice().GetAsSimpleValue();
                }
                mOldChoice = xComparamRef.GetSimpleValueComplexValueChoice();
                xComparamRef.SetSimpleValueComplexValueChoice(mNewSimpleValue);
            }
            else {
                return false;
            }

            InitializeComment();

            return true;
        }

        /// <summary>
        /// Undoes this command: Sets the old SimpleValueComplexValueChoice back.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Undo() {
            // Mirrors the type tests in Execute, so the same setter is used to restore.
            if (mParent is VLinkComparamRef) {
                var xLinkComparamRef = mParent as VLinkComparamRef;
                xLinkComparamRef.SetSimpleValueComplexValueChoice(mOldChoice);
            }
            else if (mParent is VComparamRef) {
                var xComparamRef = mParent as VComparamRef;
                xComparamRef.SetSimpleValueComplexValueChoice(mOldChoice);
            }
            else {
                return false;
            }
            return true;
        }

        /// <summary>
        /// (re)Initializes the localized name of this command
        /// </summary>
        public override void InitializeCommandName() {
            CommandName = "Setting of SimpleValue";
        }

        /// <summary>
        /// (re-)Initializes the command comment.
        /// </summary>
        public override void InitializeComment() {
            // A null side becomes empty. For example, old "10" with new null gives "10->".
            var xOldSimpleValue = mOldSimpleValue == null? string.Empty : mOldSimpleValue.GetBaseMember();
            var xNewSimpleValue = mNewSimpleValue == null ? string.Empty : mNewSimpleValue.GetBaseMember();

            Comment = xOldSimpleValue + "->" + xNewSimpleValue;
        }


    }
}
