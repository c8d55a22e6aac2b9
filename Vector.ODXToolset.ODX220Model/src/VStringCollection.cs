/*
 * Ordered list of plain strings under an ODX parent element. A copy constructor appends another
 * list's entries under a new parent, and Clone casts the result of CloneTo back to this type.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of string values.
    /// </summary>
    public class VStringCollection : VOdxElementCollection<string>
    {
        public VStringCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VStringCollection(VStringCollection iRhs, VOdxElement iParent)
            : base(iParent)
        {
            mCollection.AddRange(iRhs);
        }

        public VStringCollection Clone(VOdxElement iParent) { return (VStringCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStringCollection(this); }
    }
}
