namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of COMPU-SCALE elements; elements added take the list as parent.
    /// </summary>
    public class VCompuScaleCollection : VOdxElementCollection<VCompuScale>, ICompuScalesProgCodeChoice
    {
        public VCompuScaleCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VProgCode GetAsProgCode() { return null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompuScaleCollection(this); }
    }
}
