/*
 * Model node for an ADDRDEF-FILTER, a filter kind that sends visitors to VisitAddrdefFilter.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ADDRDEF-FILTER.
    /// </summary>
    public class VAddrdefFilter : VFilter
    {
        public VAddrdefFilter(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Double dispatch: the visitor's own overload picks the handling.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitAddrdefFilter(this); }
    }
}
