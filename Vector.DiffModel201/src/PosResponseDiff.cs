/*
 * Pairs a left and right positive-response element from two compared ODX models with a DiffResult,
 * and routes visitors either to this diff or to one of those elements. Left and Right narrow the
 * slots inherited from ResponseDiff to VPosResponse.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for several kinds of objects:
    /// Gen: PosResponseDiff (VPosResponse, VPosResponse)
    /// </summary>
    public class PosResponseDiff : ResponseDiff, IDiffElement
    {
        public new VPosResponse Left
        {
            get
            {
                // The as cast turns a slot holding anything other than a VPosResponse into null
                // rather than an exception.
                return mLeft as VPosResponse;
            }
            set
            {
                mLeft = value;
            }
        }
		
		public new VPosResponse Right
        {
            get
            {
                return mRight as VPosResponse;
            }
            set
            {
                mRight = value;
            }
        }
		
        /// <summary>
        /// Creates a new instance for PosResponseDiff
        /// </summary>
        public PosResponseDiff(VPosResponse left,
                                     VPosResponse right,
                                     DiffResult result)
            :base(left, right, result)
        {

        }

        /// <summary>
        /// Leaves Result at DiffResult.Unknown, which Accept treats like any non-Added result.
        /// </summary>
        public PosResponseDiff(VPosResponse left,
                                     VPosResponse right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PosResponseDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPosResponse(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; every other result, Unknown included, passes Left, which
            // may be null.
            if (DiffResult.Added == this.Result)
            {
                visitor.VisitPosResponse(this.Right);
            }
            else
            {
                visitor.VisitPosResponse(this.Left);
            }
        }

    }
}
