namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of RESPONSE elements; elements added take the list as parent.
    /// </summary>
    public class VResponseCollection : VOdxElementCollection<VResponse>
    {
        public VResponseCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitResponseCollection(this); }
    }
}
