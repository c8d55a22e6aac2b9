/*
 * Adds a reference to a comparam subset into a link collection on Execute and removes it on Undo.
 * The constructor passes the collection and impact category to the Command base, then stores both
 * references before InitializeComment sets the fixed comment. Execute returns false without
 * changes when either reference is null.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewComparamSubsetLink : Command
    {
        private readonly VComparamSubsetLink mComparamSubsetLink;
        private readonly VComparamSubsetLinkCollection mComparamSubsetLinkCollection;

        public CmdNewComparamSubsetLink(VComparamSubsetLinkCollection iComparamSubsetLinkCollection, VComparamSubsetLink iComparamSubsetLink, ModelCategory iImpacts)
            : base(iComparamSubsetLinkCollection, iImpacts)
        {
            mComparamSubsetLinkCollection = iComparamSubsetLinkCollection;
            mComparamSubsetLink = iComparamSubsetLink;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mComparamSubsetLinkCollection == null)
            {
                return false;
            }
            if (mComparamSubsetLink == null)
            {
                return false;
            }

            // The link object itself is added, not the subset it refers to.
            mComparamSubsetLinkCollection.Add(mComparamSubsetLink);
            return true;
        }

        public override bool Undo()
        {
            if (mComparamSubsetLinkCollection == null)
            {
                return false;
            }

            // Undo removes the same link instance that Execute added; only a null collection makes
            // it return false.
            mComparamSubsetLinkCollection.Remove(mComparamSubsetLink);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Referenced ComparamSubset";
        }
    }
}
