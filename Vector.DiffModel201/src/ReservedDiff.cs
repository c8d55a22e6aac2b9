/*
 * Concrete diff for two VReserved parameters, built on the abstract PositionableParamDiff. It
 * narrows Left and Right to VReserved and supplies the Accept overloads that its base lacks,
 * routing them to VisitReserved.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for reserved
    /// </summary>
    public class ReservedDiff : PositionableParamDiff, IDiffElement
    {
        /// <summary>
        /// Hides the inherited Left; the as cast returns null for anything other than a VReserved.
        /// </summary>
        public new VReserved Left
        {
            get { return mLeft as VReserved; }
            set { mLeft = value; }
        }

        public new VReserved Right
        {
            get { return mRight as VReserved; }
            set { mRight = value; }
        }

        public ReservedDiff(VReserved left, VReserved right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ReservedDiff(VReserved left, VReserved right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Reachable only within the class; it builds a diff with both sides null and an Unknown
        /// result.
        /// </summary>
        private ReservedDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitReserved(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // For Added the visitor gets Right; for any other result it gets Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitReserved(Right);
            }
            else
            {
                visitor.VisitReserved(Left);
            }
        }
    }
}
