/*
 * Specialises the response diff for global neg responses, with typed sides over the base fields
 * and Accept overloads that pass the diff or one response to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for global neg response
    /// </summary>
    public class GlobalNegResponseDiff : ResponseDiff, IDiffElement
    {
        /// <summary>
        /// Hides the inherited Left with new; a ResponseDiff reference reads the base property, and
        /// here an mLeft that is not a VGlobalNegResponse reads as null.
        /// </summary>
        public new VGlobalNegResponse Left
        {
            get { return mLeft as VGlobalNegResponse; }
            set { mLeft = value; }
        }

        public new VGlobalNegResponse Right
        {
            get { return mRight as VGlobalNegResponse; }
            set { mRight = value; }
        }

        public GlobalNegResponseDiff(VGlobalNegResponse left, VGlobalNegResponse right, DiffResult result)
            : base(left, right, result)
        {
        }

        public GlobalNegResponseDiff(VGlobalNegResponse left, VGlobalNegResponse right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains to null sides and DiffResult.Unknown.
        /// </summary>
        private GlobalNegResponseDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitGlobalNegResponse(this);
        }

        /// <summary>
        /// Right for Added results, Left for all others.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitGlobalNegResponse(Right);
            }
            else
            {
                visitor.VisitGlobalNegResponse(Left);
            }
        }
    }
}
