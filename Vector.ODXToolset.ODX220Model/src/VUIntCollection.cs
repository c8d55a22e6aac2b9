/*
 * An ordered list of unsigned integers that also fills the DTC-values side of a choice interface.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of uint values.
    /// </summary>
    public class VUIntCollection : VOdxElementCollection<uint>, IAllValueDtcValuesChoice
    {
        public VUIntCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// The answers are fixed: this type always reports the DTC-values branch and never the
        /// all-value branch.
        /// </summary>
        public bool IsAllValue() { return false; }

        public bool IsDtcValues() { return true; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitUIntCollection(this); }
    }
}
