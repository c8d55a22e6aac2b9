namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ENV-DATA-CONNECTOR elements; elements added take the list as parent.
    /// </summary>
    public class VEnvDataConnectorCollection : VOdxElementCollection<VEnvDataConnector>
    {
        public VEnvDataConnectorCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VEnvDataConnectorCollection Clone(VOdxElement iParent) { return (VEnvDataConnectorCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEnvDataConnectorCollection(this); }
    }
}
