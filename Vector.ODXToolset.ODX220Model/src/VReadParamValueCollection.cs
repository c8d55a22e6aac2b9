namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of READ-PARAM-VALUE elements; elements added take the list as parent.
    /// </summary>
    public class VReadParamValueCollection : VOdxElementCollection<VReadParamValue>
    {
        public VReadParamValueCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VReadParamValueCollection Clone(VOdxElement iParent) { return (VReadParamValueCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitReadParamValueCollection(this); }
    }
}
