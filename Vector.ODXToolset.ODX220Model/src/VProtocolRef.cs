/*
 * A parent reference to a protocol that adds nothing to VParentRef except sending visitors to
 * VisitProtocolRef.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element PROTOCOL-REF.
    /// </summary>
    public class VProtocolRef : VParentRef
    {
        public VProtocolRef(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitProtocolRef(this); }
    }
}
