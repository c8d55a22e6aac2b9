namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DIAG-LAYER-CONTAINER elements; elements added take the list as parent.
    /// </summary>
    public class VDiagLayerContainerCollection : VOdxElementCollection<VDiagLayerContainer>
    {
        public VDiagLayerContainerCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagLayerContainerCollection(this); }
    }
}
