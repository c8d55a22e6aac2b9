/*
 * Pairs two VDtc values with a DiffResult and routes visitors by result. It answers the
 * IDtcProxyDiff kind queries with constants that mark it as a DTC rather than a DTC link.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for dtc
    /// </summary>
    public class DtcDiff : OdxElementDiff, IDtcProxyDiff, IDiffElement
    {
        /// <summary>
        /// Typed view over mLeft; the as cast returns null for a stored object of another type.
        /// </summary>
        public new VDtc Left
        {
            get { return mLeft as VDtc; }
            set { mLeft = value; }
        }

        public new VDtc Right
        {
            get { return mRight as VDtc; }
            set { mRight = value; }
        }

        public DtcDiff(VDtc left, VDtc right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DtcDiff(VDtc left, VDtc right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DtcDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDtc(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added routes to Right; all other results route to Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDtc(Right);
            }
            else
            {
                visitor.VisitDtc(Left);
            }
        }

        public bool IsDtcRef()
        {
            return false;
        }

        public DtcLinkDiff GetAsDtcRef()
        {
            return null;
        }

        /// <summary>
        /// Fixed true, and GetAsDtc returns this while GetAsDtcRef returns null, so test the kind
        /// before using the interface's GetAs methods.
        /// </summary>
        public bool IsDtc()
        {
            return true;
        }

        public DtcDiff GetAsDtc()
        {
            return this;
        }
    }
}
