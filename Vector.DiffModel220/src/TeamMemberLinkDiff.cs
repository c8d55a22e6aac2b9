/*
 * Captures the difference between two team member links. It pairs a link diff with the referenced
 * team member's diff as child entries keyed "Link" and "TeamMember". Typed Left and Right views
 * cast the base sides, and Accept hands either this diff or one model side to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class TeamMemberLinkDiff : OdxElementDiff, IDiffElement
	{
		public ILinkDiff Link
		{
			get
			{
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Link", out retVal);
				}
				return retVal as ILinkDiff;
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
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("TeamMember", out retVal);
				}
				// A TeamMemberDiff stored under this key comes back as is, and anything else, or
				// no store at all, gives null.
				return retVal as TeamMemberDiff;
			}
			set
			{
				mProperties["TeamMember"] = value;
			}
		}
		
		public Vector.ODXToolset.ODX220Model.VTeamMemberLink Left
		{
			get
			{
				return mLeft as Vector.ODXToolset.ODX220Model.VTeamMemberLink;
			}
			
			set
			{
				mLeft = value;
			}
		}
			
		public Vector.ODXToolset.ODX220Model.VTeamMemberLink Right
		{
			get
			{
				return mRight as Vector.ODXToolset.ODX220Model.VTeamMemberLink;
			}
			
			set
			{
				mRight = value;
			}
		}
		
		public TeamMemberLinkDiff(Vector.ODXToolset.ODX220Model.VTeamMemberLink left, Vector.ODXToolset.ODX220Model.VTeamMemberLink right, DiffResult result) : base(left, right, result)
		{
		}
		
		public TeamMemberLinkDiff(Vector.ODXToolset.ODX220Model.VTeamMemberLink left, Vector.ODXToolset.ODX220Model.VTeamMemberLink right) : this(left, right, DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Private, so only code inside this class can create an instance with both sides null.
		/// </summary>
		private TeamMemberLinkDiff() : this(null, null, DiffResult.Unknown)
		{
		}
		
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitTeamMemberLink(this);
		}
		
		public override void Accept(VOdxElementVisitor visitor)
		{
			// Added picks the right link, and all other results, including Unknown, pick Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitTeamMemberLink(Right);
			}
			else
			{
				visitor.VisitTeamMemberLink(Left);
			}
		}
	}
}
