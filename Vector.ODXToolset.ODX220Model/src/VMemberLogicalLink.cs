/*
 * Concrete logical link for MEMBER-LOGICAL-LINK. It takes all five references and their cloning
 * from VLogicalLink and adds only visitor dispatch.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MEMBER-LOGICAL-LINK.
    /// </summary>
    public class VMemberLogicalLink : VLogicalLink
    {
        public VMemberLogicalLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMemberLogicalLink(this); }
    }
}
