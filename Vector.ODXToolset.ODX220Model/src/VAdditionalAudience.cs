/*
 * Model node for an ADDITIONAL-AUDIENCE element: a qualified element that visitors reach through
 * VisitAdditionalAudience.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ADDITIONAL-AUDIENCE.
    /// </summary>
    public class VAdditionalAudience : VQualified
    {
        public VAdditionalAudience(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Returns a copy under iParent, cast from what CloneTo yields.
        /// </summary>
        public VAdditionalAudience Clone(VOdxElement iParent) { return (VAdditionalAudience)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitAdditionalAudience(this); }
    }
}
