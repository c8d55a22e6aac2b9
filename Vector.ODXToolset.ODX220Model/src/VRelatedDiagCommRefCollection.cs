namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of RELATED-DIAG-COMM-REF elements; elements added take the list as parent.
    /// </summary>
    public class VRelatedDiagCommRefCollection : VOdxElementCollection<VRelatedDiagCommRef>
    {
        public VRelatedDiagCommRefCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitRelatedDiagCommRefCollection(this); }
    }
}
