namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of COMPANY-DOC-INFO elements; elements added take the list as parent.
    /// </summary>
    public class VCompanyDocInfoCollection : VOdxElementCollection<VCompanyDocInfo>
    {
        public VCompanyDocInfoCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VCompanyDocInfoCollection Clone(VOdxElement iParent) { return (VCompanyDocInfoCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompanyDocInfoCollection(this); }
    }
}
