namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of COMPARAM-REF elements; elements added take the list as parent.
    /// </summary>
    public class VComparamRefCollection : VOdxElementCollection<VComparamRef>
    {
        public VComparamRefCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComparamRefCollection(this); }
    }
}
