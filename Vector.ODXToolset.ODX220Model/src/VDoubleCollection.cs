/*
 * Holds an ordered list of double values under a parent element.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of double values.
    /// </summary>
    public class VDoubleCollection : VOdxElementCollection<double>
    {
        public VDoubleCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Casts the result of CloneTo, called with the new parent, back to this collection type.
        /// </summary>
        public VDoubleCollection Clone(VOdxElement iParent) { return (VDoubleCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDoubleCollection(this); }
    }
}
