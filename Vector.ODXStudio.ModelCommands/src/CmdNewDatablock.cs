/*
 * Adds a datablock to a datablock collection on Execute and removes it again on Undo. The
 * constructor assigns both fields before InitializeComment, which quotes the datablock's name
 * text. A null collection or datablock makes Execute return false with no change.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewDatablock : Command
    {
        private readonly VDatablock mDatablock;
        private readonly VDatablockCollection mDatablockCollection;

        public CmdNewDatablock(VDatablockCollection iDatablockCollection, VDatablock iDatablock, ModelCategory iImpacts)
            : base(iDatablockCollection, iImpacts)
        {
            mDatablockCollection = iDatablockCollection;
            mDatablock = iDatablock;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mDatablockCollection == null)
            {
                return false;
            }
            if (mDatablock == null)
            {
                return false;
            }

            // Added only after both checks pass; no duplicate check is made.
            mDatablockCollection.Add(mDatablock);
            return true;
        }

        public override bool Undo()
        {
            if (mDatablockCollection == null)
            {
                return false;
            }

            // Undo checks only the collection before removing the stored datablock.
            mDatablockCollection.Remove(mDatablock);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            // Example: if GetLongShortName returns B, the comment is Datablock 'B'.
            Comment = "Datablock '" + ModelHelpers.GetLongShortName(mDatablock) + "'";
        }
    }
}
