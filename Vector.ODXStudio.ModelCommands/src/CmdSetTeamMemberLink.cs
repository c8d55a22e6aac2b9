/*
 * Sets the team-member reference of a VCompanyDocInfo or VDocRevision as an undoable command.
 * Execute records the previous reference and sets the new one, and Undo sets the recorded
 * reference back. Any other element type makes both methods return false. The comment names the
 * member on each side through ModelHelpers.GetLongShortName, and uses a fixed placeholder when a
 * side has no member.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetTeamMemberLink : Command
    {
        private VTeamMemberLink mOldTeamMemberLink;
        private readonly VTeamMemberLink mNewTeamMemberLink;
        private readonly VOdxElement mOdxElement;

        public CmdSetTeamMemberLink(VOdxElement iOdxElement, VTeamMemberLink iNewTeamMemberLink, ModelCategory iImpacts) :
            base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewTeamMemberLink = iNewTeamMemberLink;
        }

        public override bool Execute()
        {
            if (mOdxElement is VCompanyDocInfo)
            {
                mOldTeamMemberLink = (mOdxElement as VCompanyDocInfo).GetTeamMemberRef();
                (mOdxElement as VCompanyDocInfo).SetTeamMemberRef(mNewTeamMemberLink);
            }
            else if (mOdxElement is VDocRevision)
            {
                mOldTeamMemberLink = (mOdxElement as VDocRevision).GetTeamMemberRef();
                (mOdxElement as VDocRevision).SetTeamMemberRef(mNewTeamMemberLink);
            }
            else
            {
                // Returns before any reference is recorded, so Undo also rejects this element.
                return false;
            }

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            if (mOdxElement is VCompanyDocInfo)
            {
                (mOdxElement as VCompanyDocInfo).SetTeamMemberRef(mOldTeamMemberLink);
            }
            else if (mOdxElement is VDocRevision)
            {
                (mOdxElement as VDocRevision).SetTeamMemberRef(mOldTeamMemberLink);
            }
            else
            {
                return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of TeamMemberRef";
        }

        public override void InitializeComment()
        {
            // Built from an empty string: old side, "->", new side. A missing old link and a new
            // link to a member give "Empty Team Member Reference->" followed by that member's name
            // text.
            Comment = string.Empty;
            // The null check comes first, so HasTeamMember is called only on an existing link.
            if (mOldTeamMemberLink != null && mOldTeamMemberLink.HasTeamMember())
            {
                Comment += ModelHelpers.GetLongShortName(mOldTeamMemberLink.GetTeamMember());
            }
            else
            {
                Comment += "Empty Team Member Reference";
            }
            Comment += "->";
            if (mNewTeamMemberLink != null && mNewTeamMemberLink.HasTeamMember())
            {
                Comment += ModelHelpers.GetLongShortName(mNewTeamMemberLink.GetTeamMember());
            }
            else
            {
                Comment += "Empty Team Member Reference";
            }
        }
    }
}
