namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DIAG-LAYER-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VDiagLayerLinkCollection : VOdxElementCollection<VDiagLayerLink>
    {
        public VDiagLayerLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagLayerLinkCollection(this); }
    }
}
