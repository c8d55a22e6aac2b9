namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element FLASH-CLASS.
    /// </summary>
    public class VFlashClass : VQualified
    {
        public VFlashClass(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFlashClass(this); }
    }
}
