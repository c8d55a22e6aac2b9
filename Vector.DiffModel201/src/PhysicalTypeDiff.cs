/*
 * Holds the diff of a left and right physical type, typed as VPhysicalType over the base fields,
 * with a DiffResult that defaults to Unknown. Accept sends a visitor either this diff or one of
 * the compared types, chosen by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for physical type
    /// </summary>
    public class PhysicalTypeDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left. The as cast yields null when the stored object is of another type.
        /// </summary>
        public new VPhysicalType Left
        {
            get { return mLeft as VPhysicalType; }
            set { mLeft = value; }
        }

        public new VPhysicalType Right
        {
            get { return mRight as VPhysicalType; }
            set { mRight = value; }
        }

        public PhysicalTypeDiff(VPhysicalType left, VPhysicalType right, DiffResult result)
            : base(left, right, result)
        {
        }

        public PhysicalTypeDiff(VPhysicalType left, VPhysicalType right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PhysicalTypeDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysicalType(this);
        }

        /// <summary>
        /// Right for Added results. Left for all others, which may be null for a diff built without
        /// a left side.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitPhysicalType(Right);
            }
            else
            {
                visitor.VisitPhysicalType(Left);
            }
        }
    }
}
