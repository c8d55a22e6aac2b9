/*
 * Holds the comparison of two systems, left and right, with its DiffResult, and builds on the
 * positionable param diff. Left and Right read the base fields as VSystem. Accept routes a visitor
 * either to this diff or to the one system that the result selects.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for system
    /// </summary>
    public class SystemDiff : PositionableParamDiff, IDiffElement
    {
        public new VSystem Left
        {
            get { return mLeft as VSystem; }
            set { mLeft = value; }
        }

        public new VSystem Right
        {
            get { return mRight as VSystem; }
            set { mRight = value; }
        }

        public SystemDiff(VSystem left, VSystem right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SystemDiff(VSystem left, VSystem right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// This private constructor yields an empty diff, with both sides null and the result
        /// Unknown.
        /// </summary>
        private SystemDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSystem(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitSystem(Right);
            }
            else
            {
                visitor.VisitSystem(Left);
            }
        }
    }
}
