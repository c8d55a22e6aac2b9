/*
 * Compares two VPosResponse elements and adds no child properties beyond what ResponseDiff
 * provides. It narrows Left and Right to VPosResponse and routes both visitor kinds to
 * VisitPosResponse.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class PosResponseDiff : ResponseDiff, IDiffElement
    {
        public new VPosResponse Left
        {
            get{return mLeft as VPosResponse;}
            set{mLeft = value;}
        }
        public new VPosResponse Right
        {
            get{return mRight as VPosResponse;}
            set{mRight = value;}
        }
        public PosResponseDiff(VPosResponse left, VPosResponse right, DiffResult result) : base(left, right, result)
        {
        }
        /// <summary>
        /// Leaves the result as DiffResult.Unknown, which the VOdxElementVisitor overload treats
        /// like any non-Added result by visiting Left.
        /// </summary>
        public PosResponseDiff(VPosResponse left, VPosResponse right) :
            this(left, right, DiffResult.Unknown)
        {
        }	
        private PosResponseDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPosResponse(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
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
