/*
 * Wraps a left and a right VBaseVariantLink with a DiffResult for the diff tree. One Accept hands
 * the whole diff to an OdxDiffModelVisitor. The other hands a single side to a VOdxElementVisitor,
 * picking the side from the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for base variant link
    /// </summary>
    public class BaseVariantLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Reads the inherited mLeft field through an as cast, so a stored object of another type
        /// reads back as null.
        /// </summary>
        public new VBaseVariantLink Left
        {
            get { return mLeft as VBaseVariantLink; }
            set { mLeft = value; }
        }

        public new VBaseVariantLink Right
        {
            get { return mRight as VBaseVariantLink; }
            set { mRight = value; }
        }

        public BaseVariantLinkDiff(VBaseVariantLink left, VBaseVariantLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Two-side form; the result starts as DiffResult.Unknown.
        /// </summary>
        public BaseVariantLinkDiff(VBaseVariantLink left, VBaseVariantLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private BaseVariantLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitBaseVariantLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; all other results pass Left to the element visitor.
            if (Result == DiffResult.Added)
            {
                visitor.VisitBaseVariantLink(Right);
            }
            else
            {
                visitor.VisitBaseVariantLink(Left);
            }
        }
    }
}
