namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of INPUT-PARAM elements; elements added take the list as parent.
    /// </summary>
    public class VInputParamCollection : VOdxElementCollection<VInputParam>
    {
        public VInputParamCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitInputParamCollection(this); }
    }
}
