namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of SECURITY elements; elements added take the list as parent.
    /// </summary>
    public class VSecurityCollection : VOdxElementCollection<VSecurity>
    {
        public VSecurityCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSecurityCollection(this); }
    }
}
