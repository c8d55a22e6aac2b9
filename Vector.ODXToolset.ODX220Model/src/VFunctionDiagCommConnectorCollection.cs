namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FUNCTION-DIAG-COMM-CONNECTOR elements; elements added take the list as parent.
    /// </summary>
    public class VFunctionDiagCommConnectorCollection : VOdxElementCollection<VFunctionDiagCommConnector>
    {
        public VFunctionDiagCommConnectorCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VFunctionDiagCommConnectorCollection Clone(VOdxElement iParent) { return (VFunctionDiagCommConnectorCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionDiagCommConnectorCollection(this); }
    }
}
