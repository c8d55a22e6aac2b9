namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of CONFIG-DATA elements; elements added take the list as parent.
    /// </summary>
    public class VConfigDataCollection : VOdxElementCollection<VConfigData>
    {
        public VConfigDataCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitConfigDataCollection(this); }
    }
}
