namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of NOT-INHERITED-GLOBAL-NEG-RESPONSE elements; elements added take the list as parent.
    /// </summary>
    public class VNotInheritedGlobalNegResponseCollection : VOdxElementCollection<VNotInheritedGlobalNegResponse>
    {
        public VNotInheritedGlobalNegResponseCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNotInheritedGlobalNegResponseCollection(this); }
    }
}
