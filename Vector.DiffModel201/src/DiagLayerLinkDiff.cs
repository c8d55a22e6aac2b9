/*
 * Wraps a left and right VDiagLayerLink with a DiffResult and dispatches visitors: a diff-model
 * visitor receives the diff itself, while an element visitor receives one of the two sides, chosen
 * by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for diag layer link
    /// </summary>
    public class DiagLayerLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left with a typed view of mLeft; the as cast yields null when the stored
        /// object is not a VDiagLayerLink.
        /// </summary>
        public new VDiagLayerLink Left
        {
            get { return mLeft as VDiagLayerLink; }
            set { mLeft = value; }
        }

        public new VDiagLayerLink Right
        {
            get { return mRight as VDiagLayerLink; }
            set { mRight = value; }
        }

        public DiagLayerLinkDiff(VDiagLayerLink left, VDiagLayerLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DiagLayerLinkDiff(VDiagLayerLink left, VDiagLayerLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DiagLayerLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagLayerLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff is visited through Right; every other result, Unknown included, passes
            // Left even if it is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagLayerLink(Right);
            }
            else
            {
                visitor.VisitDiagLayerLink(Left);
            }
        }
    }
}
