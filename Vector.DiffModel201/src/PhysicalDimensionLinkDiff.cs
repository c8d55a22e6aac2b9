/*
 * Records how a left and a right physical dimension link differ, typed as VPhysicalDimensionLink
 * over the base fields, with an optional result that defaults to Unknown. Accept hands a visitor
 * either this diff or one compared link.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for physical dimension link
    /// </summary>
    public class PhysicalDimensionLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter yields null when the stored object is not a VPhysicalDimensionLink. The
        /// setter assigns the base field without a check.
        /// </summary>
        public new VPhysicalDimensionLink Left
        {
            get { return mLeft as VPhysicalDimensionLink; }
            set { mLeft = value; }
        }

        public new VPhysicalDimensionLink Right
        {
            get { return mRight as VPhysicalDimensionLink; }
            set { mRight = value; }
        }

        public PhysicalDimensionLinkDiff(VPhysicalDimensionLink left, VPhysicalDimensionLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public PhysicalDimensionLinkDiff(VPhysicalDimensionLink left, VPhysicalDimensionLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PhysicalDimensionLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysicalDimensionLink(this);
        }

        /// <summary>
        /// Right goes to the visitor only for Added. Any other result, Unknown included, sends
        /// Left, which is null when no left side was given.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitPhysicalDimensionLink(Right);
            }
            else
            {
                visitor.VisitPhysicalDimensionLink(Left);
            }
        }
    }
}
