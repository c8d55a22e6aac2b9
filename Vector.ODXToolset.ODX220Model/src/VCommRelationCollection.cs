namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of COMM-RELATION elements; elements added take the list as parent.
    /// </summary>
    public class VCommRelationCollection : VOdxElementCollection<VCommRelation>, ICommRelationsSnrefToTablerowChoice
    {
        public VCommRelationCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCommRelationCollection(this); }
    }
}
