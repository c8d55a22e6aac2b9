/*
 * Models an IDENT-IF-LINK element with no state of its own. It only routes visitors to
 * VisitIdentIfLink.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element IDENT-IF-LINK.
    /// </summary>
    public class VIdentIfLink : VOdxElement
    {
        public VIdentIfLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitIdentIfLink(this); }
    }
}
