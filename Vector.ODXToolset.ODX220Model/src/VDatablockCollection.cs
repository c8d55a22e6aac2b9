namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DATABLOCK elements; elements added take the list as parent.
    /// </summary>
    public class VDatablockCollection : VOdxElementCollection<VDatablock>
    {
        public VDatablockCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDatablockCollection(this); }
    }
}
