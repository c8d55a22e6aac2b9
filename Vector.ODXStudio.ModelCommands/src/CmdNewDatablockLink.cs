/*
 * Adds a datablock link to a link collection on Execute and removes it on Undo. Execute returns
 * false and changes nothing when either the collection or the link is null. The comment is the
 * fixed label "Referenced Datablock" and the command name is "New".
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewDatablockLink : Command
    {
        private readonly VDatablockLink mDatablockLink;
        private readonly VDatablockLinkCollection mDatablockLinkCollection;

        public CmdNewDatablockLink(VDatablockLinkCollection iDatablockLinkCollection, VDatablockLink iDatablockLink, ModelCategory iImpacts)
            : base(iDatablockLinkCollection, iImpacts)
        {
            mDatablockLinkCollection = iDatablockLinkCollection;
            mDatablockLink = iDatablockLink;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mDatablockLinkCollection == null)
            {
                return false;
            }
            if (mDatablockLink == null)
            {
                return false;
            }

            // The link element is what gets inserted; the datablock it points to is not touched
            // here.
            mDatablockLinkCollection.Add(mDatablockLink);
            return true;
        }

        public override bool Undo()
        {
            if (mDatablockLinkCollection == null)
            {
                return false;
            }

            // Undo removes the same link instance; only a null collection makes it return false.
            mDatablockLinkCollection.Remove(mDatablockLink);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Referenced Datablock";
        }
    }
}
