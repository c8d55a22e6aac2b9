namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FLASHDATA elements; elements added take the list as parent.
    /// </summary>
    public class VFlashdataCollection : VOdxElementCollection<VFlashdata>
    {
        public VFlashdataCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFlashdataCollection(this); }
    }
}
