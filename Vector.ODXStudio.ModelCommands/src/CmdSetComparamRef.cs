/*
 * Swaps one comparam ref in a collection for another in place. Execute finds the old ref's index
 * and writes the new ref into that slot, and Undo finds the new ref and writes the old one back,
 * so the entry keeps its position in the collection. Both directions need the ref being replaced
 * to be present: if the IndexOf lookup fails, the collection is left unchanged and false is
 * returned.
 */
using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetComparamRef : Command
    {
        private VComparamRef mOldComparamRef;
        private readonly VComparamRef mNewComparamRef;
        private readonly VComparamRefCollection mParent;

        public CmdSetComparamRef(VComparamRefCollection iParent, VComparamRef iNewComparamRef, VComparamRef iOldComparamRef, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewComparamRef = iNewComparamRef;
            mOldComparamRef = iOldComparamRef;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mOldComparamRef == null) { return false; }
            if (mNewComparamRef == null) { return false; }

            // A negative index means the old ref is not in this collection, for example because it
            // has already been replaced, so nothing is written.
            int oldIndex = mParent.IndexOf(mOldComparamRef);
            if (oldIndex < 0) { return false; }

            mParent[oldIndex] = mNewComparamRef;

            return true;
        }

        public override bool Undo()
        {
            if (mOldComparamRef == null) { return false; }
            if (mNewComparamRef == null) { return false; }

            int newIndex = mParent.IndexOf(mNewComparamRef);
            if (newIndex < 0) { return false; }

            mParent[newIndex] = mOldComparamRef;

            return true;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "Because this is intended!")]
        public override void InitializeCommandName()
        {
            CommandName = "Changing of ComparamRef";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }	
    }
}
