namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of NOT-INHERITED-DIAG-COMM elements; elements added take the list as parent.
    /// </summary>
    public class VNotInheritedDiagCommCollection : VOdxElementCollection<VNotInheritedDiagComm>
    {
        public VNotInheritedDiagCommCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNotInheritedDiagCommCollection(this); }
    }
}
