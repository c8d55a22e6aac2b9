/*
 * Compares a reference to a team member, keeping the link comparison under Link and the referenced
 * TeamMemberDiff under TeamMember in the inherited mProperties map. The typed Left and Right
 * properties view the inherited fields as VTeamMemberLink, and Accept forwards either this diff or
 * one compared link to a visitor, picked by Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class TeamMemberLinkDiff : OdxElementDiff
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Link", out ch);
                return ch as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }

        public TeamMemberDiff TeamMember
        {
            get
            {
                // Returns null for a null map, a missing TeamMember entry, or an entry that is not
                // a TeamMemberDiff.
                IDiffElement ch = null;
                mProperties?.TryGetValue("TeamMember", out ch);
                return ch as TeamMemberDiff;
            }
            set
            {
                mProperties["TeamMember"] = value;
            }
        }

        public VTeamMemberLink Left
        {
            get
            {
                return mLeft as VTeamMemberLink;
            }
            set
            {
                mLeft = value;
            }
        }

        public VTeamMemberLink Right
        {
            get
            {
                return mRight as VTeamMemberLink;
            }
            set
            {
                mRight = value;
            }
        }


        public TeamMemberLinkDiff(VTeamMemberLink left, VTeamMemberLink right, DiffResult result) 
            : base(left, right, result)
        {

        }

        public TeamMemberLinkDiff(VTeamMemberLink left, VTeamMemberLink right) 
            : this(left, right, DiffResult.Unknown)
        {

        }

        private TeamMemberLinkDiff() 
            : this(null, null, DiffResult.Unknown)
        {

        }

        /// <summary>
        /// Double dispatch: the visitor's VisitTeamMemberLink overload receives the whole diff, so
        /// it can read the Link and TeamMember entries from it.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTeamMemberLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
                visitor.VisitTeamMemberLink(Right);
            else
                visitor.VisitTeamMemberLink(Left);
        }
    }
}
