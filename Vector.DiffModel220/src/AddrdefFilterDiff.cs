/*
 * Diff of an address-defined filter pair. It adds a "FilterEnd" byte-stream entry to the
 * FilterStart entry inherited from FilterDiff, re-types Left and Right as VAddrdefFilter, and
 * dispatches visitors through the VisitAddrdefFilter methods.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class AddrdefFilterDiff : FilterDiff, IDiffElement
    {
        public ByteStreamDiff FilterEnd
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FilterEnd", out result);
                }
                return result as ByteStreamDiff;
            }
            set { mProperties["FilterEnd"] = value; }
        }
        /// <summary>
        /// Hides FilterDiff.Left instead of overriding it, so the static type of the reference
        /// decides which cast runs, while both read the same mLeft field. For example, if mLeft
        /// holds a VFilter that is not a VAddrdefFilter, this property returns null but
        /// FilterDiff.Left returns the object.
        /// </summary>
        public new VAddrdefFilter Left
        {
            get { return mLeft as VAddrdefFilter; }
            set { mLeft = value; }
        }
        public new VAddrdefFilter Right
        {
            get { return mRight as VAddrdefFilter; }
            set { mRight = value; }
        }
        public AddrdefFilterDiff(VAddrdefFilter left, VAddrdefFilter right, DiffResult result)
            : base(left, right, result)
        {
        }

        public AddrdefFilterDiff(VAddrdefFilter left, VAddrdefFilter right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        AddrdefFilterDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitAddrdefFilter(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
                visitor.VisitAddrdefFilter(Right);
            else
                visitor.VisitAddrdefFilter(Left);
        }
    }
}
