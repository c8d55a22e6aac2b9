namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DATA-ID-ITEM.
    /// </summary>
    public class VDataIdItem : VConfigItem
    {
        public VDataIdItem(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDataIdItem(this); }
    }
}
