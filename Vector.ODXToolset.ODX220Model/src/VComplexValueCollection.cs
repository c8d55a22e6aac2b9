namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of COMPLEX-VALUE elements; elements added take the list as parent.
    /// </summary>
    public class VComplexValueCollection : VOdxElementCollection<VComplexValue>
    {
        public VComplexValueCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComplexValueCollection(this); }
    }
}
