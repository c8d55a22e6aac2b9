namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DIAG-LAYER elements; elements added take the list as parent.
    /// </summary>
    public class VDiagLayerCollection : VOdxElementCollection<VDiagLayer>
    {
        public VDiagLayerCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagLayerCollection(this); }
    }
}
