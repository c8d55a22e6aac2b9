/*
 * Represents an OUT-PARAM-IF-LINK with no data of its own, only visitor dispatch, as one of the
 * IInParamIfLinkOutParamIfLinkChoice types.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element OUT-PARAM-IF-LINK.
    /// </summary>
    public class VOutParamIfLink : VOdxElement, IInParamIfLinkOutParamIfLinkChoice
    {
        public VOutParamIfLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOutParamIfLink(this); }
    }
}
