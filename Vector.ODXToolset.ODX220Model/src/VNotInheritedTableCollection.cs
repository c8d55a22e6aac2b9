namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of NOT-INHERITED-TABLE elements; elements added take the list as parent.
    /// </summary>
    public class VNotInheritedTableCollection : VOdxElementCollection<VNotInheritedTable>
    {
        public VNotInheritedTableCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNotInheritedTableCollection(this); }
    }
}
