/*
 * Holds the diff of a left and right physical dimension, typed as VPhysicalDimension over the base
 * fields, with a result defaulting to Unknown. Accept passes a visitor either this diff or one
 * compared dimension, depending on the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for physical dimension
    /// </summary>
    public class PhysicalDimensionDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left, so a caller using the base type gets the base property. The as cast
        /// yields null for another stored type.
        /// </summary>
        public new VPhysicalDimension Left
        {
            get { return mLeft as VPhysicalDimension; }
            set { mLeft = value; }
        }

        public new VPhysicalDimension Right
        {
            get { return mRight as VPhysicalDimension; }
            set { mRight = value; }
        }

        public PhysicalDimensionDiff(VPhysicalDimension left, VPhysicalDimension right, DiffResult result)
            : base(left, right, result)
        {
        }

        public PhysicalDimensionDiff(VPhysicalDimension left, VPhysicalDimension right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Gives a diff with both sides null and an Unknown result.
        /// </summary>
        private PhysicalDimensionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysicalDimension(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right. Every other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitPhysicalDimension(Right);
            }
            else
            {
                visitor.VisitPhysicalDimension(Left);
            }
        }
    }
}
