/*
 * Compares two team member collections and keeps a list of per-member element diffs in the base
 * property map under one fixed key. The constructor creates that list with the larger collection
 * count, and TeamMember reads or replaces it through that key. Left and Right recast the base
 * fields, and Accept routes a visitor to this diff or to one collection, according to the result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two team member collections; the item diffs are kept under the key
    /// "TeamMemberCollection".
    /// </summary>
    public class TeamMemberCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> TeamMember
        {
            get
            {
                // Returns null when the map is null, the key is missing, or the stored value is
                // another type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("TeamMemberCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Overwrites the list that the constructor stored.
            set { mProperties["TeamMemberCollection"] = value; }
        }

        public new VTeamMemberCollection Left
        {
            get { return mLeft as VTeamMemberCollection; }
            set { mLeft = value; }
        }

        public new VTeamMemberCollection Right
        {
            get { return mRight as VTeamMemberCollection; }
            set { mRight = value; }
        }

        public TeamMemberCollectionDiff(VTeamMemberCollection left, VTeamMemberCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                // Example: a left of 5 and a right of 5 give 5; a right of 1 alone gives 1; with
                // neither side the count is 0.
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["TeamMemberCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public TeamMemberCollectionDiff(VTeamMemberCollection left, VTeamMemberCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private TeamMemberCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTeamMemberCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added shows the right collection; any other result shows the left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitTeamMemberCollection(Right);
            }
            else
            {
                visitor.VisitTeamMemberCollection(Left);
            }
        }
    }
}
