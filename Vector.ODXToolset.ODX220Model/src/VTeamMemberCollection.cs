namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of TEAM-MEMBER elements; elements added take the list as parent.
    /// </summary>
    public class VTeamMemberCollection : VOdxElementCollection<VTeamMember>
    {
        public VTeamMemberCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VTeamMemberCollection Clone(VOdxElement iParent) { return (VTeamMemberCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTeamMemberCollection(this); }
    }
}
