namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element PHYS-MEM.
    /// </summary>
    public class VPhysMem : VQualified
    {
        public VPhysMem(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPhysMem(this); }
    }
}
