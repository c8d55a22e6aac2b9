namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ECU-MEM-CONNECTOR elements; elements added take the list as parent.
    /// </summary>
    public class VEcuMemConnectorCollection : VOdxElementCollection<VEcuMemConnector>
    {
        public VEcuMemConnectorCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuMemConnectorCollection(this); }
    }
}
