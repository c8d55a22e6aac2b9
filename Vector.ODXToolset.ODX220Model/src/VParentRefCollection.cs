namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of PARENT-REF elements; elements added take the list as parent.
    /// </summary>
    public class VParentRefCollection : VOdxElementCollection<VParentRef>
    {
        public VParentRefCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitParentRefCollection(this); }
    }
}
