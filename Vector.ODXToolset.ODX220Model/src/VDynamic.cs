namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DYNAMIC.
    /// </summary>
    public class VDynamic : VPositionableParam
    {
        public VDynamic(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDynamic(this); }
    }
}
