namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of TABLE-DIAG-COMM-CONNECTOR elements; elements added take the list as parent.
    /// </summary>
    public class VTableDiagCommConnectorCollection : VOdxElementCollection<VTableDiagCommConnector>
    {
        public VTableDiagCommConnectorCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableDiagCommConnectorCollection(this); }
    }
}
