/*
 * Wraps the left and right ident desc with their DiffResult, casts them back to VIdentDesc on
 * read, and routes itself or one side to the matching visitor method.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ident desc
    /// </summary>
    public class IdentDescDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter yields null when mLeft is not a VIdentDesc.
        /// </summary>
        public new VIdentDesc Left
        {
            get { return mLeft as VIdentDesc; }
            set { mLeft = value; }
        }

        public new VIdentDesc Right
        {
            get { return mRight as VIdentDesc; }
            set { mRight = value; }
        }

        public IdentDescDiff(VIdentDesc left, VIdentDesc right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Chains to the three-argument constructor with DiffResult.Unknown.
        /// </summary>
        public IdentDescDiff(VIdentDesc left, VIdentDesc right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private IdentDescDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitIdentDesc(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added chooses Right, and all other results choose Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitIdentDesc(Right);
            }
            else
            {
                visitor.VisitIdentDesc(Left);
            }
        }
    }
}
