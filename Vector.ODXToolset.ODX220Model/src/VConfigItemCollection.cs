namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of CONFIG-ITEM elements; elements added take the list as parent.
    /// </summary>
    public class VConfigItemCollection : VOdxElementCollection<VConfigItem>
    {
        public VConfigItemCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitConfigItemCollection(this); }
    }
}
