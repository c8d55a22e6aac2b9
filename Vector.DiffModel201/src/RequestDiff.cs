/*
 * Pairs a left and a right VRequest with a DiffResult on top of QualifiedDiff. Diff-model visitors
 * receive the diff via VisitRequest, and element visitors receive the single side picked by the
 * result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for request
    /// </summary>
    public class RequestDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left; the getter yields null unless mLeft holds a VRequest.
        /// </summary>
        public new VRequest Left
        {
            get { return mLeft as VRequest; }
            set { mLeft = value; }
        }

        public new VRequest Right
        {
            get { return mRight as VRequest; }
            set { mRight = value; }
        }

        public RequestDiff(VRequest left, VRequest right, DiffResult result)
            : base(left, right, result)
        {
        }

        public RequestDiff(VRequest left, VRequest right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private, so only code in this class can build a diff with null sides and an Unknown
        /// result this way.
        /// </summary>
        private RequestDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitRequest(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; every other result, Unknown included, selects Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitRequest(Right);
            }
            else
            {
                visitor.VisitRequest(Left);
            }
        }
    }
}
