/*
 * Wraps a left and a right VPosOffset with their DiffResult on top of OdxElementDiff. It exposes
 * both sides typed as VPosOffset and forwards visitors to VisitPosOffset, with either the diff or
 * one chosen side.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for pos offset
    /// </summary>
    public class PosOffsetDiff : OdxElementDiff, IDiffElement
    {
        public new VPosOffset Left
        {
            get { return mLeft as VPosOffset; }
            set { mLeft = value; }
        }

        public new VPosOffset Right
        {
            get { return mRight as VPosOffset; }
            set { mRight = value; }
        }

        /// <summary>
        /// The result goes to OdxElementDiff unchanged; the two-argument overload below supplies
        /// Unknown.
        /// </summary>
        public PosOffsetDiff(VPosOffset left, VPosOffset right, DiffResult result)
            : base(left, right, result)
        {
        }

        public PosOffsetDiff(VPosOffset left, VPosOffset right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PosOffsetDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPosOffset(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only for Added; for any other result Left is visited, even if it is
            // null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitPosOffset(Right);
            }
            else
            {
                visitor.VisitPosOffset(Left);
            }
        }
    }
}
