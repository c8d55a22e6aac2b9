/*
 * Diffs two VDiagLayerContainer elements on a QualifiedDiff base, retyping Left and Right and
 * sending each visitor kind to VisitDiagLayerContainer.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for diag layer container
    /// </summary>
    public class DiagLayerContainerDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast returns null when mLeft holds no VDiagLayerContainer.
        /// </summary>
        public new VDiagLayerContainer Left
        {
            get { return mLeft as VDiagLayerContainer; }
            set { mLeft = value; }
        }

        public new VDiagLayerContainer Right
        {
            get { return mRight as VDiagLayerContainer; }
            set { mRight = value; }
        }

        public DiagLayerContainerDiff(VDiagLayerContainer left, VDiagLayerContainer right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DiagLayerContainerDiff(VDiagLayerContainer left, VDiagLayerContainer right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Gives both sides null and an Unknown result when no arguments are passed.
        /// </summary>
        private DiagLayerContainerDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagLayerContainer(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only for Added, since the left side is absent then; all other
            // results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagLayerContainer(Right);
            }
            else
            {
                visitor.VisitDiagLayerContainer(Left);
            }
        }
    }
}
