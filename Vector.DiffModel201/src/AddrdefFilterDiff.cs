using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for addrdef filter
    /// </summary>
    public class AddrdefFilterDiff : FilterDiff, IDiffElement
    {
        /// <summary>
        /// An address filter's FILTER-END property. If not set, the logical link specific
        /// default value of the filter chosen for communication is used.
        /// </summary>
        public ByteStreamDiff FilterEnd { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("FilterEnd", out diff); return diff as ByteStreamDiff; } set { mProperties["FilterEnd"] = value; } }

        /// <summary>
        /// Left element to be diffed
        /// </summary>
        new public VAddrdefFilter Left
        {
            // Hides FilterDiff.Left and reads the same field, so a VFilter of another kind set
            // through a FilterDiff reference makes this getter return null.
            get { return mLeft as VAddrdefFilter; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Right element to be diffed
        /// </summary>
        new public VAddrdefFilter Right
        {
            // Same field as FilterDiff.Right; returns null unless the stored element is a
            // VAddrdefFilter.
            get { return mRight as VAddrdefFilter; }
            set { mRight = value; }
        }

        /// <summary>
        /// Result of the diff
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        /// <param name="result">Diff result</param>
        public AddrdefFilterDiff(VAddrdefFilter left, VAddrdefFilter right, DiffResult result)
             : base(left, right, result)
        {
        }

        /// <summary>
        /// Result starts as Unknown.
        /// </summary>
        public AddrdefFilterDiff(VAddrdefFilter left, VAddrdefFilter right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private AddrdefFilterDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Dispatches to the addrdef filter handler, so visitors see the concrete type rather
            // than FilterDiff.
            visitor.VisitAddrdefFilter(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added filters are visited through the right side; all other results, including
            // Unknown, through the left, which may be null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitAddrdefFilter(Right as VAddrdefFilter);
            }
            else
            {
                visitor.VisitAddrdefFilter(Left as VAddrdefFilter);
            }
        }
    }
}
