/*
 * Records the left and right VValidBaseVariant of a comparison and its DiffResult on the
 * OdxElementDiff base. It dispatches itself to a diff-model visitor, or the side selected by the
 * result to an element visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Differences between two valid base variants (VALID-BASE-VARIANT).
    /// </summary>
    public class ValidBaseVariantDiff : OdxElementDiff, IDiffElement
    {
        public new VValidBaseVariant Left
        {
            get { return mLeft as VValidBaseVariant; }
            set { mLeft = value; }
        }

        public new VValidBaseVariant Right
        {
            get { return mRight as VValidBaseVariant; }
            set { mRight = value; }
        }

        public ValidBaseVariantDiff(VValidBaseVariant left, VValidBaseVariant right, DiffResult result)
            : base(left, right, result)
        { }

        public ValidBaseVariantDiff(VValidBaseVariant left, VValidBaseVariant right)
            : this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Produces a diff with both sides null and result Unknown; it is private, so only this
        /// class can use it.
        /// </summary>
        private ValidBaseVariantDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitValidBaseVariant(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is chosen only for Added; every other result uses Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitValidBaseVariant(Right);
            }
            else
            {
                visitor.VisitValidBaseVariant(Left);
            }
        }
    }
}
