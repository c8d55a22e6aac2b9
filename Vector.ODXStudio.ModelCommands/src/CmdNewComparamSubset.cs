/*
 * Adds a comparam subset to a subset collection on Execute and takes it out again on Undo. Execute
 * returns false when either reference is null, so a false result means the model was left
 * unchanged. The command name is "New" and the comment is a fixed label.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewComparamSubset : Command
    {
        private readonly VComparamSubset mComparamSubset;
        private readonly VComparamSubsetCollection mComparamSubsetCollection;

        public CmdNewComparamSubset(VComparamSubsetCollection iComparamSubsetCollection, VComparamSubset iComparamSubset, ModelCategory iImpacts)
            : base(iComparamSubsetCollection, iImpacts)
        {
            mComparamSubsetCollection = iComparamSubsetCollection;
            mComparamSubset = iComparamSubset;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mComparamSubsetCollection == null)
            {
                return false;
            }
            if (mComparamSubset == null)
            {
                return false;
            }

            // This line is reached only when both references are non-null; no duplicate check is
            // made before adding.
            mComparamSubsetCollection.Add(mComparamSubset);
            return true;
        }

        public override bool Undo()
        {
            if (mComparamSubsetCollection == null)
            {
                return false;
            }

            // Only the collection is checked here, so the stored subset goes to Remove even if it
            // is null.
            mComparamSubsetCollection.Remove(mComparamSubset);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Comparam Subset";
        }
    }
}
