/*
 * Models a GLOBAL-NEG-RESPONSE as a response with no added state. It only routes visitors to
 * VisitGlobalNegResponse.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element GLOBAL-NEG-RESPONSE.
    /// </summary>
    public class VGlobalNegResponse : VResponse
    {
        public VGlobalNegResponse(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitGlobalNegResponse(this); }
    }
}
