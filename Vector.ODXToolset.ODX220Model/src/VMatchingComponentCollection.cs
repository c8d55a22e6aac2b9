namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of MATCHING-COMPONENT elements; elements added take the list as parent.
    /// </summary>
    public class VMatchingComponentCollection : VOdxElementCollection<VMatchingComponent>
    {
        public VMatchingComponentCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMatchingComponentCollection(this); }
    }
}
