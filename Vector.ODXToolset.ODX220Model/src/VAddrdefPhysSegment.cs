/*
 * Physical segment of the ADDRDEF kind; Accept routes visitors to VisitAddrdefPhysSegment.
 */
namespace Vector.ODXToolset.ODX220Model
{
    public class VAddrdefPhysSegment : VPhysSegment
    {
        public VAddrdefPhysSegment(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitAddrdefPhysSegment(this); }
    }
}
