namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of CASE elements; elements added take the list as parent.
    /// </summary>
    public class VCaseCollection : VOdxElementCollection<VCase>
    {
        public VCaseCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCaseCollection(this); }
    }
}
