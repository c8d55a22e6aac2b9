namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ADDITIONAL-AUDIENCE-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VEnabledAudienceRefCollection : VOdxElementCollection<VAdditionalAudienceLink>, IEnabledAudienceRefsDisabledAudienceRefsChoice
    {
        public VEnabledAudienceRefCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEnabledAudienceRefCollection(this); }
    }
}
