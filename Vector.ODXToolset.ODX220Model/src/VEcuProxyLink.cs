namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a ECU-PROXY, held as an ODXLINK or SNREF.
    /// </summary>
    public class VEcuProxyLink : VOdxElement
    {
        public VEcuProxyLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuProxyLink(this); }
    }
}
