namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element NEG-RESPONSE.
    /// </summary>
    public class VNegResponse : VResponse
    {
        public VNegResponse(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNegResponse(this); }
    }
}
