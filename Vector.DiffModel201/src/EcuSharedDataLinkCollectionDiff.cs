/*
 * Diff node for a pair of VEcuSharedDataLinkCollection objects whose per-item diffs sit in a
 * DiffList inside the base property map. Right after the base constructor runs, the constructor
 * stores a new list under the key, so a new diff already has an entry there. The EcuSharedDataLink
 * property reads and replaces that entry. The Accept overloads hand a visitor either this diff or
 * one of the two collections, chosen by the result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two ecu shared data link collections; the item diffs are kept under the key
    /// "EcuSharedDataLinkCollection".
    /// </summary>
    public class EcuSharedDataLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> EcuSharedDataLink
        {
            // Yields null when the property map is null, the key is missing, or the entry is of
            // another type, so callers should test the result before use.
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuSharedDataLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Writes under the same key the getter and the constructor use; the three must stay in
            // step.
            set { mProperties["EcuSharedDataLinkCollection"] = value; }
        }

        public new VEcuSharedDataLinkCollection Left
        {
            get { return mLeft as VEcuSharedDataLinkCollection; }
            set { mLeft = value; }
        }

        public new VEcuSharedDataLinkCollection Right
        {
            get { return mRight as VEcuSharedDataLinkCollection; }
            set { mRight = value; }
        }

        public EcuSharedDataLinkCollectionDiff(VEcuSharedDataLinkCollection left, VEcuSharedDataLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count follows the larger side: left 2 and right 7 give 7, a null left with right
            // 4 gives 4, and two null sides give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["EcuSharedDataLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public EcuSharedDataLinkCollectionDiff(VEcuSharedDataLinkCollection left, VEcuSharedDataLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuSharedDataLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuSharedDataLinkCollection(this);
        }

        /// <summary>
        /// Only Added sends Right; every other result sends Left, which may be null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuSharedDataLinkCollection(Right);
            }
            else
            {
                visitor.VisitEcuSharedDataLinkCollection(Left);
            }
        }
    }
}
