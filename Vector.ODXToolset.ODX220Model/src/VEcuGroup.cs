namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ECU-GROUP.
    /// </summary>
    public class VEcuGroup : VQualified
    {
        public VEcuGroup(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuGroup(this); }
    }
}
