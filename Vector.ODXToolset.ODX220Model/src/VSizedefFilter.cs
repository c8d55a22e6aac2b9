/*
 * Filter element that adds one filter size, a plain uint that is 0 until set and has no presence
 * flag, and dispatches itself to VisitSizedefFilter.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SIZEDEF-FILTER.
    /// </summary>
    public class VSizedefFilter : VFilter
    {
        protected uint mFilterSize;

        public VSizedefFilter(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetFilterSize() { return mFilterSize; }
        public void SetFilterSize(uint iFilterSize) { mFilterSize = iFilterSize; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSizedefFilter(this); }
    }
}
