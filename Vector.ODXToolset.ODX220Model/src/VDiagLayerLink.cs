namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a DIAG-LAYER, held as an ODXLINK or SNREF.
    /// </summary>
    public class VDiagLayerLink : VOdxElement
    {
        public VDiagLayerLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagLayerLink(this); }
    }
}
