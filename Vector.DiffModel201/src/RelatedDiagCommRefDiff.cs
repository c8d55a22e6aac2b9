/*
 * Pairs two VRelatedDiagCommRef references with a DiffResult on top of OdxlinkDiff. Diff-model
 * visitors receive the diff through VisitRelatedDiagCommRef, and element visitors receive the side
 * picked by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for related diag comm ref
    /// </summary>
    public class RelatedDiagCommRefDiff : OdxlinkDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left; a stored value that is not a VRelatedDiagCommRef reads back as null
        /// through this property.
        /// </summary>
        public new VRelatedDiagCommRef Left
        {
            get { return mLeft as VRelatedDiagCommRef; }
            set { mLeft = value; }
        }

        public new VRelatedDiagCommRef Right
        {
            get { return mRight as VRelatedDiagCommRef; }
            set { mRight = value; }
        }

        public RelatedDiagCommRefDiff(VRelatedDiagCommRef left, VRelatedDiagCommRef right, DiffResult result)
            : base(left, right, result)
        {
        }

        public RelatedDiagCommRefDiff(VRelatedDiagCommRef left, VRelatedDiagCommRef right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Callable only inside the class; it leaves both sides null with result Unknown.
        /// </summary>
        private RelatedDiagCommRefDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitRelatedDiagCommRef(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only for Added; every other result, including Unknown, visits Left
            // even when it is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitRelatedDiagCommRef(Right);
            }
            else
            {
                visitor.VisitRelatedDiagCommRef(Left);
            }
        }
    }
}
