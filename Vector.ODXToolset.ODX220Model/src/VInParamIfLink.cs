/*
 * Models an IN-PARAM-IF-LINK. It implements IInParamIfLinkOutParamIfLinkChoice so it can be stored
 * wherever that interface is expected, and it routes visitors to VisitInParamIfLink.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element IN-PARAM-IF-LINK.
    /// </summary>
    public class VInParamIfLink : VOdxElement, IInParamIfLinkOutParamIfLinkChoice
    {
        public VInParamIfLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitInParamIfLink(this); }
    }
}
