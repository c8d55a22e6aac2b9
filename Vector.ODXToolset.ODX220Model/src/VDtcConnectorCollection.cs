namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DTC-CONNECTOR elements; elements added take the list as parent.
    /// </summary>
    public class VDtcConnectorCollection : VOdxElementCollection<VDtcConnector>
    {
        public VDtcConnectorCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDtcConnectorCollection Clone(VOdxElement iParent) { return (VDtcConnectorCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDtcConnectorCollection(this); }
    }
}
