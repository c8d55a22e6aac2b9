namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of UNIT elements; elements added take the list as parent.
    /// </summary>
    public class VUnitCollection : VOdxElementCollection<VUnit>
    {
        public VUnitCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitUnitCollection(this); }
    }
}
