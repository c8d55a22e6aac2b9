/*
 * Inserts a base variant link into its collection on Execute and removes it on Undo. Both methods
 * check the collection and the link for null first, and return false without changing the model. A
 * false result therefore means nothing was done. The constructor assigns both fields before
 * InitializeComment runs. The comment is a fixed label and the command name is always "New".
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewBaseVariantLink : Command
    {
        private readonly VBaseVariantLink mBaseVariantLink;
        private readonly VBaseVariantLinkCollection mBaseVariantLinkCollection;

        public CmdNewBaseVariantLink(VBaseVariantLinkCollection iBaseVariantLinkCollection, VBaseVariantLink iBaseVariantLink, ModelCategory iImpacts)
            : base(iBaseVariantLinkCollection, iImpacts)
        {
            mBaseVariantLinkCollection = iBaseVariantLinkCollection;
            mBaseVariantLink = iBaseVariantLink;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mBaseVariantLinkCollection == null)
            {
                return false;
            }
            if (mBaseVariantLink == null)
            {
                return false;
            }

            mBaseVariantLinkCollection.Add(mBaseVariantLink);
            return true;
        }

        public override bool Undo()
        {
            if (mBaseVariantLinkCollection == null)
            {
                return false;
            }
            if (mBaseVariantLink == null)
            {
                return false;
            }

            // Undo repeats Execute's null checks, so a command built with a null link does nothing
            // in either direction.
            mBaseVariantLinkCollection.Remove(mBaseVariantLink);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "BaseVariant Reference";
        }
    }
}
