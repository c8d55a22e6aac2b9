namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ECU-PROXY.
    /// </summary>
    public class VEcuProxy : VInfoComponent
    {
        public VEcuProxy(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuProxy(this); }
    }
}
