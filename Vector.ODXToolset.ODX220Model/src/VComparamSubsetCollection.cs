namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of COMPARAM-SUBSET elements; elements added take the list as parent.
    /// </summary>
    public class VComparamSubsetCollection : VOdxElementCollection<VComparamSubset>
    {
        public VComparamSubsetCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComparamSubsetCollection(this); }
    }
}
