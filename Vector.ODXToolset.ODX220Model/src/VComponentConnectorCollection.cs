namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of COMPONENT-CONNECTOR elements; elements added take the list as parent.
    /// </summary>
    public class VComponentConnectorCollection : VOdxElementCollection<VComponentConnector>
    {
        public VComponentConnectorCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComponentConnectorCollection(this); }
    }
}
