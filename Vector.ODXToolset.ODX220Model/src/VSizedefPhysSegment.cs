/*
 * Physical segment that adds one uint size, which is 0 until set and has no presence flag, along
 * with its own visitor dispatch.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SIZEDEF-PHYS-SEGMENT.
    /// </summary>
    public class VSizedefPhysSegment : VPhysSegment
    {
        protected uint mSize;

        public VSizedefPhysSegment(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetSize() { return mSize; }
        public void SetSize(uint iSize) { mSize = iSize; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSizedefPhysSegment(this); }
    }
}
