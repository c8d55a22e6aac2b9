using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for filter
    /// </summary>
    public abstract class FilterDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// An address filter's FILTER-START property. If not set, the logical link specific
        /// default value of the filter chosen for communication is used.
        /// </summary>
        public ByteStreamDiff FilterStart { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("FilterStart", out diff); return diff as ByteStreamDiff; } set { mProperties["FilterStart"] = value; } }

        /// <summary>
        /// Left element to be diffed
        /// </summary>
        public VFilter Left
        {
            // Which Left runs depends on the static type: through a FilterDiff reference this
            // getter runs even on an AddrdefFilterDiff, because the derived Left hides it instead
            // of overriding it.
            get { return mLeft as VFilter; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Right element to be diffed
        /// </summary>
        public VFilter Right
        {
            // Returns null when the stored element is not a VFilter.
            get { return mRight as VFilter; }
            set { mRight = value; }
        }

        /// <summary>
        /// Result of the diff
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        /// <param name="result">Diff result</param>
        public FilterDiff(VFilter left, VFilter right, DiffResult result)
             : base(left, right, result)
        {
        }

        /// <summary>
        /// Result starts as Unknown; this class has no Accept of its own, so visiting relies on the
        /// concrete filter diff.
        /// </summary>
        public FilterDiff(VFilter left, VFilter right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides null and result Unknown; private, so derived classes cannot chain to it.
        /// </summary>
        private FilterDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
