/*
 * Compares two flash class links, keeping them in the base fields mLeft and mRight behind typed
 * accessors and dispatching the pair or one link to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for flash class link
    /// </summary>
    public class FlashClassLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The setter stores any VFlashClassLink, null included; the getter casts back and returns
        /// null if mLeft holds another type.
        /// </summary>
        public new VFlashClassLink Left
        {
            get { return mLeft as VFlashClassLink; }
            set { mLeft = value; }
        }

        public new VFlashClassLink Right
        {
            get { return mRight as VFlashClassLink; }
            set { mRight = value; }
        }

        public FlashClassLinkDiff(VFlashClassLink left, VFlashClassLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FlashClassLinkDiff(VFlashClassLink left, VFlashClassLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private FlashClassLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Dispatches the whole diff, result included, to the diff-model visitor.
            visitor.VisitFlashClassLink(this);
        }

        /// <summary>
        /// Picks Right only when Result is Added and Left for every other result, so an Unknown
        /// diff built without a left link passes null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFlashClassLink(Right);
            }
            else
            {
                visitor.VisitFlashClassLink(Left);
            }
        }
    }
}
