/*
 * Compares two fw checksum elements, exposing them typed over the base diff fields and handing the
 * diff or one side to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for fw checksum
    /// </summary>
    public class FwChecksumDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The as cast returns null when mLeft is null or not a VFwChecksum; Right matches this on
        /// mRight.
        /// </summary>
        public new VFwChecksum Left
        {
            get { return mLeft as VFwChecksum; }
            set { mLeft = value; }
        }

        public new VFwChecksum Right
        {
            get { return mRight as VFwChecksum; }
            set { mRight = value; }
        }

        public FwChecksumDiff(VFwChecksum left, VFwChecksum right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FwChecksumDiff(VFwChecksum left, VFwChecksum right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Parameterless constructor with null sides and an Unknown result.
        /// </summary>
        private FwChecksumDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFwChecksum(this);
        }

        /// <summary>
        /// Visits Right for Added; for every other result Left is visited.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFwChecksum(Right);
            }
            else
            {
                visitor.VisitFwChecksum(Left);
            }
        }
    }
}
