namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ECU-GROUP elements; elements added take the list as parent.
    /// </summary>
    public class VEcuGroupCollection : VOdxElementCollection<VEcuGroup>
    {
        public VEcuGroupCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuGroupCollection(this); }
    }
}
