/*
 * Adds a compu scale to a compu scale collection on Execute and removes it on Undo. Execute
 * returns false with no change when the collection or the scale is null. Undo checks only the
 * collection. The command name is "New" and the comment is a fixed label.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewCompuScale : Command
    {
        private readonly VCompuScale mCompuScale;
        private readonly VCompuScaleCollection mCompuScaleCollection;

        public CmdNewCompuScale(VCompuScaleCollection iCompuScaleCollection, VCompuScale iCompuScale, ModelCategory iImpacts)
            : base(iCompuScaleCollection, iImpacts)
        {
            mCompuScaleCollection = iCompuScaleCollection;
            mCompuScale = iCompuScale;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mCompuScaleCollection == null)
            {
                return false;
            }
            if (mCompuScale == null)
            {
                return false;
            }

            // Add runs only after both null checks; no duplicate check is made first.
            mCompuScaleCollection.Add(mCompuScale);
            return true;
        }

        public override bool Undo()
        {
            if (mCompuScaleCollection == null)
            {
                return false;
            }

            // The same stored instance is removed, whether or not an earlier Execute actually
            // added it.
            mCompuScaleCollection.Remove(mCompuScale);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "CompuScale";
        }
    }
}
