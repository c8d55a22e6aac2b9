namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ECU-MEM elements; elements added take the list as parent.
    /// </summary>
    public class VEcuMemCollection : VOdxElementCollection<VEcuMem>
    {
        public VEcuMemCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuMemCollection(this); }
    }
}
