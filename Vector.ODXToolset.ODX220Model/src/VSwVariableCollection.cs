namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of SW-VARIABLE elements; elements added take the list as parent.
    /// </summary>
    public class VSwVariableCollection : VOdxElementCollection<VSwVariable>
    {
        public VSwVariableCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSwVariableCollection(this); }
    }
}
