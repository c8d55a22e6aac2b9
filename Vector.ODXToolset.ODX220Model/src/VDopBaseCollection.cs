namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DOP-BASE elements; elements added take the list as parent.
    /// </summary>
    public class VDopBaseCollection : VOdxElementCollection<VDopBase>
    {
        public VDopBaseCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDopBaseCollection(this); }
    }
}
