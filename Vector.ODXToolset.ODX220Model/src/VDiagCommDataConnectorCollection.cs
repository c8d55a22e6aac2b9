namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DIAG-COMM-DATA-CONNECTOR elements; elements added take the list as parent.
    /// </summary>
    public class VDiagCommDataConnectorCollection : VOdxElementCollection<VDiagCommDataConnector>
    {
        public VDiagCommDataConnectorCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagCommDataConnectorCollection(this); }
    }
}
