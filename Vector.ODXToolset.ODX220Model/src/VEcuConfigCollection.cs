namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ECU-CONFIG elements; elements added take the list as parent.
    /// </summary>
    public class VEcuConfigCollection : VOdxElementCollection<VEcuConfig>
    {
        public VEcuConfigCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuConfigCollection(this); }
    }
}
