/*
 * Diffs two VCaseCollection objects. The per-item diffs live in a DiffList kept in the inherited
 * mProperties map under "CaseCollection". The constructor creates the list from the larger side's
 * count, and the Case property reads or replaces it. The Accept methods route either this diff or
 * one side to a visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two case collections; the item diffs are kept under the key "CaseCollection".
    /// </summary>
    public class CaseCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> Case
        {
            get
            {
                // Gives null if mProperties is null, if the key is missing, or if the stored value
                // is not a DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("CaseCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Has no null guard, so it throws if mProperties was never created.
            set { mProperties["CaseCollection"] = value; }
        }

        public new VCaseCollection Left
        {
            get { return mLeft as VCaseCollection; }
            set { mLeft = value; }
        }

        public new VCaseCollection Right
        {
            get { return mRight as VCaseCollection; }
            set { mRight = value; }
        }

        public CaseCollectionDiff(VCaseCollection left, VCaseCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Both sides present means the larger count, e.g. 4 and 2 give 4; a single side gives
            // its own count; no sides give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Needs mProperties from the base constructor, and overwrites any existing
            // "CaseCollection" entry.
            mProperties["CaseCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public CaseCollectionDiff(VCaseCollection left, VCaseCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CaseCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCaseCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; otherwise Left is visited.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCaseCollection(Right);
            }
            else
            {
                visitor.VisitCaseCollection(Left);
            }
        }
    }
}
