namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element FLASH.
    /// </summary>
    public class VFlash : VOdxCategory
    {
        public VFlash(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFlash(this); }
    }
}
