/*
 * Specialises ResponseDiff for negative responses. Left and Right are typed as VNegResponse over
 * the shared fields, and the visit methods are the negative-response ones. The element visitor
 * gets Right for an Added result and Left for any other.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for neg response
    /// </summary>
    public class NegResponseDiff : ResponseDiff, IDiffElement
    {
        /// <summary>
        /// The setter stores into mLeft, so the inherited Left sees the same object; a
        /// non-VNegResponse value reads back as null here.
        /// </summary>
        public new VNegResponse Left
        {
            get { return mLeft as VNegResponse; }
            set { mLeft = value; }
        }

        public new VNegResponse Right
        {
            get { return mRight as VNegResponse; }
            set { mRight = value; }
        }

        public NegResponseDiff(VNegResponse left, VNegResponse right, DiffResult result)
            : base(left, right, result)
        {
        }

        public NegResponseDiff(VNegResponse left, VNegResponse right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private NegResponseDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNegResponse(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitNegResponse(Right);
            }
            else
            {
                visitor.VisitNegResponse(Left);
            }
        }
    }
}
