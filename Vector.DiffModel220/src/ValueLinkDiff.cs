using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Differences between two references to a VALUE parameter (VALUE-SNREF or VALUE-SNPATHREF);
    /// the Link says which of the two forms it is.
    /// </summary>
    public class ValueLinkDiff : OdxElementDiff, ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoiceDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out diff);
                }
                return diff as ILinkDiff;
            }
            set { mProperties["Link"] = value; }
        }

        public ValueLinkDiff(VOdxElement left, VOdxElement right, DiffResult result)
            : base(left, right, result)
        { }

        public ValueLinkDiff(VOdxElement left, VOdxElement right)
            : this(left, right, DiffResult.Unknown)
        { }

        private ValueLinkDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitValueLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Left and Right are the VSnref or VSnpathref itself, so the element's own Accept picks
            // VisitSnref or VisitSnpathref; unlike a typed hook it needs the handed side to be set.
            if (Result == DiffResult.Added)
            {
                Right.Accept(visitor);
            }
            else
            {
                Left.Accept(visitor);
            }
        }

        public bool IsCodedConstSnref() { return false; }
        public CodedConstLinkDiff GetAsCodedConstSnref() { return null; }
        public bool IsCodedConstSnpathref() { return false; }
        public CodedConstLinkDiff GetAsCodedConstSnpathref() { return null; }
        public bool IsValueSnref() { return Link != null && Link.IsSnref(); }
        public ValueLinkDiff GetAsValueSnref() { return IsValueSnref() ? this : null; }
        public bool IsValueSnpathref() { return Link != null && Link.IsSnpathref(); }
        public ValueLinkDiff GetAsValueSnpathref() { return IsValueSnpathref() ? this : null; }
        public bool IsPhysConstSnref() { return false; }
        public PhysConstLinkDiff GetAsPhysConstSnref() { return null; }
        public bool IsPhysConstSnpathref() { return false; }
        public PhysConstLinkDiff GetAsPhysConstSnpathref() { return null; }
        public bool IsTableKeySnref() { return false; }
        public TableKeyLinkDiff GetAsTableKeySnref() { return null; }
        public bool IsTableKeySnpathref() { return false; }
        public TableKeyLinkDiff GetAsTableKeySnpathref() { return null; }
    }
}
