namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DATA-OBJECT-PROP elements; elements added take the list as parent.
    /// </summary>
    public class VDataObjectPropCollection : VOdxElementCollection<VDataObjectProp>
    {
        public VDataObjectPropCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDataObjectPropCollection(this); }
    }
}
