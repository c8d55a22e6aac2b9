/*
 * Adds a comparam spec to its collection on Execute and removes it on Undo. Execute returns false
 * and changes nothing when either the collection or the spec is null. Undo checks only the
 * collection. The comment is a fixed label, so it does not depend on the spec's contents.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewComparamSpec : Command
    {
        private readonly VComparamSpec mComparamSpec;
        private readonly VComparamSpecCollection mComparamSpecCollection;

        public CmdNewComparamSpec(VComparamSpecCollection iComparamSpecCollection, VComparamSpec iComparamSpec, ModelCategory iImpacts)
            : base(iComparamSpecCollection, iImpacts)
        {
            mComparamSpecCollection = iComparamSpecCollection;
            mComparamSpec = iComparamSpec;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mComparamSpecCollection == null)
            {
                return false;
            }
            if (mComparamSpec == null)
            {
                return false;
            }

            // Success is reported as soon as Add has been called; nothing checks first whether the
            // spec is already present.
            mComparamSpecCollection.Add(mComparamSpec);
            return true;
        }

        public override bool Undo()
        {
            if (mComparamSpecCollection == null)
            {
                return false;
            }

            // Removal is attempted whether or not the earlier Execute succeeded; only a null
            // collection stops it.
            mComparamSpecCollection.Remove(mComparamSpec);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Comparam Spec";
        }
    }
}
