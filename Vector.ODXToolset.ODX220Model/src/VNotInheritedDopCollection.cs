namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of NOT-INHERITED-DOP elements; elements added take the list as parent.
    /// </summary>
    public class VNotInheritedDopCollection : VOdxElementCollection<VNotInheritedDop>
    {
        public VNotInheritedDopCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNotInheritedDopCollection(this); }
    }
}
