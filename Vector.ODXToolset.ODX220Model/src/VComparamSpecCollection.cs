namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of COMPARAM-SPEC elements; elements added take the list as parent.
    /// </summary>
    public class VComparamSpecCollection : VOdxElementCollection<VComparamSpec>
    {
        public VComparamSpecCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComparamSpecCollection(this); }
    }
}
