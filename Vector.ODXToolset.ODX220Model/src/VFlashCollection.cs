namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FLASH elements; elements added take the list as parent.
    /// </summary>
    public class VFlashCollection : VOdxElementCollection<VFlash>
    {
        public VFlashCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFlashCollection(this); }
    }
}
