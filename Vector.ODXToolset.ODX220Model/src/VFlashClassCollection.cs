namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FLASH-CLASS elements; elements added take the list as parent.
    /// </summary>
    public class VFlashClassCollection : VOdxElementCollection<VFlashClass>
    {
        public VFlashClassCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFlashClassCollection(this); }
    }
}
