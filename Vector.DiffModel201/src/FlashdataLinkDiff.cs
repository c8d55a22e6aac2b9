/*
 * Holds two compared flashdata links and their result in the base diff fields, exposes them typed,
 * and forwards the diff or a single link to visitors.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for flashdata link
    /// </summary>
    public class FlashdataLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Declared new: through an OdxElementDiff reference the base Left is used instead; here a
        /// value that is not a VFlashdataLink reads as null.
        /// </summary>
        public new VFlashdataLink Left
        {
            get { return mLeft as VFlashdataLink; }
            set { mLeft = value; }
        }

        public new VFlashdataLink Right
        {
            get { return mRight as VFlashdataLink; }
            set { mRight = value; }
        }

        public FlashdataLinkDiff(VFlashdataLink left, VFlashdataLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FlashdataLinkDiff(VFlashdataLink left, VFlashdataLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains to null sides and an Unknown result.
        /// </summary>
        private FlashdataLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFlashdataLink(this);
        }

        /// <summary>
        /// Only an Added result routes Right to the visitor; all others route Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFlashdataLink(Right);
            }
            else
            {
                visitor.VisitFlashdataLink(Left);
            }
        }
    }
}
