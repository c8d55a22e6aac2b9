namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of GROUP-MEMBER elements; elements added take the list as parent.
    /// </summary>
    public class VGroupMemberCollection : VOdxElementCollection<VGroupMember>
    {
        public VGroupMemberCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitGroupMemberCollection(this); }
    }
}
