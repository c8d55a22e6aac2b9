/*
 * Abstract base for filter diffs. It holds the "FilterStart" byte-stream entry shared by every
 * derived filter diff and narrows Left and Right to VFilter.
 */
using Vector.ODXToolset.ODX220Model;
namespace Vector.DiffModel220
{
    public abstract class FilterDiff : OdxElementDiff
    {
        public ByteStreamDiff FilterStart
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FilterStart", out result);
                }
                return result as ByteStreamDiff;
            }
            set { mProperties["FilterStart"] = value; }
        }
        public new VFilter Left
        {
            get { return mLeft as VFilter; }
            set { mLeft = value; }
        }
        public new VFilter Right
        {
            get { return mRight as VFilter; }
            set { mRight = value; }
        }
        /// <summary>
        /// Public, but the class is abstract, so these constructors run only when a derived class
        /// such as AddrdefFilterDiff chains to them.
        /// </summary>
        public FilterDiff(VFilter left, VFilter right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FilterDiff(VFilter left, VFilter right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        FilterDiff() : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
