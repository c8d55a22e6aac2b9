namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a ADDITIONAL-AUDIENCE, held as an ODXLINK or SNREF.
    /// </summary>
    public class VAdditionalAudienceLink : VOdxElement
    {
        public VAdditionalAudienceLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitAdditionalAudienceLink(this); }
    }
}
