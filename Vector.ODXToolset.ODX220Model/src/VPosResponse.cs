namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element POS-RESPONSE.
    /// </summary>
    public class VPosResponse : VResponse
    {
        public VPosResponse(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPosResponse(this); }
    }
}
