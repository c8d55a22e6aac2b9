/*
 * Records the diff between two phys const params, typed as VPhysConst over the base fields,
 * building on the positionable param diff. The result may be given or default to Unknown. Accept
 * sends a visitor either this diff or the compared element from one side.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for phys const
    /// </summary>
    public class PhysConstDiff : PositionableParamDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left, so code holding the base type sees the base property. The as cast
        /// yields null for a stored object of another type.
        /// </summary>
        public new VPhysConst Left
        {
            get { return mLeft as VPhysConst; }
            set { mLeft = value; }
        }

        public new VPhysConst Right
        {
            get { return mRight as VPhysConst; }
            set { mRight = value; }
        }

        public PhysConstDiff(VPhysConst left, VPhysConst right, DiffResult result)
            : base(left, right, result)
        {
        }

        public PhysConstDiff(VPhysConst left, VPhysConst right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PhysConstDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysConst(this);
        }

        /// <summary>
        /// An Added result visits Right. Any other result visits Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitPhysConst(Right);
            }
            else
            {
                visitor.VisitPhysConst(Left);
            }
        }
    }
}
