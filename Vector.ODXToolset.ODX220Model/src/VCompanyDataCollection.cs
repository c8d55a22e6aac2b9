namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of COMPANY-DATA elements; elements added take the list as parent.
    /// </summary>
    public class VCompanyDataCollection : VOdxElementCollection<VCompanyData>
    {
        public VCompanyDataCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VCompanyDataCollection Clone(VOdxElement iParent) { return (VCompanyDataCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompanyDataCollection(this); }
    }
}
