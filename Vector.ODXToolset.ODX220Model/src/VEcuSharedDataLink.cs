namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a ECU-SHARED-DATA, held as an ODXLINK or SNREF.
    /// </summary>
    public class VEcuSharedDataLink : VOdxElement
    {
        public VEcuSharedDataLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuSharedDataLink(this); }
    }
}
