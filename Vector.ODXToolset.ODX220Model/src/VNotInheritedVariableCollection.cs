namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of NOT-INHERITED-VARIABLE elements; elements added take the list as parent.
    /// </summary>
    public class VNotInheritedVariableCollection : VOdxElementCollection<VNotInheritedVariable>
    {
        public VNotInheritedVariableCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNotInheritedVariableCollection(this); }
    }
}
