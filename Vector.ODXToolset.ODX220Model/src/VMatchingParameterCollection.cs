namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of MATCHING-PARAMETER elements; elements added take the list as parent.
    /// </summary>
    public class VMatchingParameterCollection : VOdxElementCollection<VMatchingParameter>
    {
        public VMatchingParameterCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMatchingParameterCollection(this); }
    }
}
