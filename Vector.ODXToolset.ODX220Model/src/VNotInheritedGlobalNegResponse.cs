/*
 * NOT-INHERITED-GLOBAL-NEG-RESPONSE element with no fields of its own; beyond VOdxElement it only
 * dispatches to its visitor method.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element NOT-INHERITED-GLOBAL-NEG-RESPONSE.
    /// </summary>
    public class VNotInheritedGlobalNegResponse : VOdxElement
    {
        public VNotInheritedGlobalNegResponse(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNotInheritedGlobalNegResponse(this); }
    }
}
