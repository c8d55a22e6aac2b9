namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ELEMENT-ID.
    /// </summary>
    public class VElementId : VOdxElement
    {
        public VElementId(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitElementId(this); }
    }
}
