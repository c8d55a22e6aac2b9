namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of IDiagVariableProxy choices; elements added take the list as parent.
    /// </summary>
    public class VDiagVariableProxyCollection : VOdxElementCollection<IDiagVariableProxy>
    {
        public VDiagVariableProxyCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagVariableProxyCollection(this); }
    }
}
