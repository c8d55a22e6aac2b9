/*
 * Replaces one link comparam ref in a collection with another, in place, as an undoable command.
 * Execute looks up the old ref and writes the new one at its index. Undo looks up the new ref and
 * writes the old one back, so the collection keeps its order and length.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetLinkComparamRef : Command
    {
        private VLinkComparamRefCollection mParent;
        private VLinkComparamRef mOldLinkComparamRef;
        private readonly VLinkComparamRef mNewLinkComparamRef;

        public CmdSetLinkComparamRef(VLinkComparamRefCollection iParent, VLinkComparamRef iNewLinkComparamRef, VLinkComparamRef iOldLinkComparamRef, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewLinkComparamRef = iNewLinkComparamRef;
            mOldLinkComparamRef = iOldLinkComparamRef;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mOldLinkComparamRef == null)
                return false;
            if (mNewLinkComparamRef == null)
                return false;
            // A position lookup is used rather than a removal and insert, which keeps the entry at
            // the same index; -1 means the old ref is not in the collection, and nothing changes.
            int Index = mParent.IndexOf(mOldLinkComparamRef);
            if (Index == -1)
                return false;
            mParent[Index] = mNewLinkComparamRef;
            return true;
        }

        public override bool Undo()
        {
            if (mOldLinkComparamRef == null)
                return false;
            if (mNewLinkComparamRef == null)
                return false;
            // Undo searches for the new ref, so it only succeeds after Execute has put that ref in
            // place.
            int Index = mParent.IndexOf(mNewLinkComparamRef);
            if (Index == -1)
                return false;
            mParent[Index] = mOldLinkComparamRef;
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing of LinkComparamRef";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
}
