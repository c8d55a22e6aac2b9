namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of COMPANY-REVISION-INFO elements; elements added take the list as parent.
    /// </summary>
    public class VCompanyRevisionInfoCollection : VOdxElementCollection<VCompanyRevisionInfo>
    {
        public VCompanyRevisionInfoCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VCompanyRevisionInfoCollection Clone(VOdxElement iParent) { return (VCompanyRevisionInfoCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompanyRevisionInfoCollection(this); }
    }
}
