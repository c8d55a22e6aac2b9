namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of WRITE-PARAM-VALUE elements; elements added take the list as parent.
    /// </summary>
    public class VWriteParamValueCollection : VOdxElementCollection<VWriteParamValue>
    {
        public VWriteParamValueCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VWriteParamValueCollection Clone(VOdxElement iParent) { return (VWriteParamValueCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitWriteParamValueCollection(this); }
    }
}
