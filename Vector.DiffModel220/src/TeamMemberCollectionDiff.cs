/*
 * Pairs two team member collections with a diff result and creates an empty per-member diff list
 * sized for the longer side. The list lives in the shared property map under the key
 * "TeamMemberCollection". The element visitor is sent the right side only when the result is
 * Added.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class TeamMemberCollectionDiff : OdxElementDiff, IDiffElement
  {
    #region Properties

    public DiffList<OdxElementDiff> TeamMember
    {
      get { IDiffElement _val = null;
      if (mProperties != null)
      {
        // If the key is absent _val stays null, and the as-cast also yields null for a value of
        // another type.
        mProperties.TryGetValue("TeamMemberCollection", out _val);
      }
            return _val as DiffList<OdxElementDiff>; }
      set { mProperties["TeamMemberCollection"] = value; }
    }
    public VTeamMemberCollection Left
    {
      get { return mLeft as VTeamMemberCollection; }
      set { mLeft = value; }
    }

    public VTeamMemberCollection Right
    {
      get { return mRight as VTeamMemberCollection; }
      set { mRight = value; }
    }
    #endregion

    public TeamMemberCollectionDiff(VTeamMemberCollection left, VTeamMemberCollection right, DiffResult result)
      : base(left, right, result)
    {
      int _listLength = 0;
      if (left != null)
      {
        if (right != null)
        {
          // For example, 3 left and 5 right members give a size of 5; a null side counts as
          // absent, and both null give 0.
          _listLength = Math.Max(left.Count(), right.Count());
        }
        else
        {
          _listLength = left.Count();
        }
      }
      else
      {
        if (right != null)
        {
          _listLength = right.Count();
        }
      }
      this.TeamMember = new DiffList<OdxElementDiff>(_listLength);
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitTeamMemberCollection(this);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      // Every result other than Added visits the left collection.
      if (Result == DiffResult.Added)
      {
        visitor.VisitTeamMemberCollection(this.Right);
      }
      else
      {
        visitor.VisitTeamMemberCollection(this.Left);
      }
    }

    public TeamMemberCollectionDiff(VTeamMemberCollection left, VTeamMemberCollection right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    #region nested type constructor
    /// <summary>
    /// Both sides are null, so the list size is 0.
    /// </summary>
    private TeamMemberCollectionDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }
    #endregion
  }
}
