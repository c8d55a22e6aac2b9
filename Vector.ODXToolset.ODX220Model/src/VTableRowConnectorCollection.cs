namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of TABLE-ROW-CONNECTOR elements; elements added take the list as parent.
    /// </summary>
    public class VTableRowConnectorCollection : VOdxElementCollection<VTableRowConnector>
    {
        public VTableRowConnectorCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VTableRowConnectorCollection Clone(VOdxElement iParent) { return (VTableRowConnectorCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableRowConnectorCollection(this); }
    }
}
