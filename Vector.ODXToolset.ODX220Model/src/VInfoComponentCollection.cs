namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of INFO-COMPONENT elements; elements added take the list as parent.
    /// </summary>
    public class VInfoComponentCollection : VOdxElementCollection<VInfoComponent>
    {
        public VInfoComponentCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitInfoComponentCollection(this); }
    }
}
