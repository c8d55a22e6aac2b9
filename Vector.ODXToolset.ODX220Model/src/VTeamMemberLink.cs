/*
 * A reference to a TEAM-MEMBER that can carry the resolved member object once it is set.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a TEAM-MEMBER, held as an ODXLINK or SNREF.
    /// </summary>
    public class VTeamMemberLink : VOdxElement
    {
        /// <summary>
        /// Not handled as an owned child: the class has no CloneChildren override, so this field is
        /// never given to CloneChild.
        /// </summary>
        protected VTeamMember mTeamMember;

        public VTeamMemberLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VTeamMember GetTeamMember() { return mTeamMember; }
        public void SetTeamMember(VTeamMember iTeamMember) { mTeamMember = iTeamMember; }
        /// <summary>
        /// True once SetTeamMember has been given a non-null member; setting null makes it false
        /// again.
        /// </summary>
        public bool HasTeamMember() { return mTeamMember != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTeamMemberLink(this); }
    }
}
