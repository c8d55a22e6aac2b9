/*
 * ALL-VALUE branch of the choice between all DTCs and a list of DTC values.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ALL-VALUE.
    /// </summary>
    public class VAllValue : VOdxElement, IAllValueDtcValuesChoice
    {
        public VAllValue(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Fixed answers: this type is always the all-values branch, never the DTC values one.
        /// </summary>
        public bool IsAllValue() { return true; }

        public bool IsDtcValues() { return false; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitAllValue(this); }
    }
}
