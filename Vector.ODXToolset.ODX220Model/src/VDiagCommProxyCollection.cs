namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of IDiagCommProxy choices; elements added take the list as parent.
    /// </summary>
    public class VDiagCommProxyCollection : VOdxElementCollection<IDiagCommProxy>
    {
        public VDiagCommProxyCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagCommProxyCollection(this); }
    }
}
