namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of EXPECTED-IDENT elements; elements added take the list as parent.
    /// </summary>
    public class VExpectedIdentCollection : VOdxElementCollection<VExpectedIdent>
    {
        public VExpectedIdentCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitExpectedIdentCollection(this); }
    }
}
