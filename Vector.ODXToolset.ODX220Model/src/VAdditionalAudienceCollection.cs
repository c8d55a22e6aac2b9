namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ADDITIONAL-AUDIENCE elements; elements added take the list as parent.
    /// </summary>
    public class VAdditionalAudienceCollection : VOdxElementCollection<VAdditionalAudience>
    {
        public VAdditionalAudienceCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitAdditionalAudienceCollection(this); }
    }
}
