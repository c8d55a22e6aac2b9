namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DYN-ID-DEF-MODE-INFO elements; elements added take the list as parent.
    /// </summary>
    public class VDynIdDefModeInfoCollection : VOdxElementCollection<VDynIdDefModeInfo>
    {
        public VDynIdDefModeInfoCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDynIdDefModeInfoCollection(this); }
    }
}
