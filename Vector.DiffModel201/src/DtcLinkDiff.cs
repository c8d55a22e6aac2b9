/*
 * Pairs two VDtcLink values with a DiffResult and is the link-side counterpart of DtcDiff under
 * IDtcProxyDiff. Its kind queries report a DTC reference, and visitors get either the diff or one
 * chosen side.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for dtc link
    /// </summary>
    public class DtcLinkDiff : OdxElementDiff, IDtcProxyDiff, IDiffElement
    {
        /// <summary>
        /// The setter stores into mLeft; the getter reads back null unless the stored object is a
        /// VDtcLink.
        /// </summary>
        public new VDtcLink Left
        {
            get { return mLeft as VDtcLink; }
            set { mLeft = value; }
        }

        public new VDtcLink Right
        {
            get { return mRight as VDtcLink; }
            set { mRight = value; }
        }

        public DtcLinkDiff(VDtcLink left, VDtcLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DtcLinkDiff(VDtcLink left, VDtcLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DtcLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDtcLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is used only for Added; Left is used for all other results, even if it is
            // null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDtcLink(Right);
            }
            else
            {
                visitor.VisitDtcLink(Left);
            }
        }

        /// <summary>
        /// Fixed true, matching GetAsDtcRef returning this; IsDtc is false and GetAsDtc returns
        /// null.
        /// </summary>
        public bool IsDtcRef()
        {
            return true;
        }

        public DtcLinkDiff GetAsDtcRef()
        {
            return this;
        }

        public bool IsDtc()
        {
            return false;
        }

        public DtcDiff GetAsDtc()
        {
            return null;
        }
    }
}
