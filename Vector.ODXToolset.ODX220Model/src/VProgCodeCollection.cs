namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of PROG-CODE elements; elements added take the list as parent.
    /// </summary>
    public class VProgCodeCollection : VOdxElementCollection<VProgCode>
    {
        public VProgCodeCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitProgCodeCollection(this); }
    }
}
