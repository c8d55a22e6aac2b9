/*
 * Diff node for a pair of VEcuProxyLinkCollection objects whose per-item diffs are held in a
 * DiffList stored in the base property map. The constructor puts that list in place right after
 * the base constructor runs, so a new diff already has an entry under the key. The EcuProxyLink
 * property reads and replaces that same entry. The two Accept overloads send a visitor either to
 * the diff itself or to one of the two collections.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two ecu proxy link collections; the item diffs are kept under the key
    /// "EcuProxyLinkCollection".
    /// </summary>
    public class EcuProxyLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> EcuProxyLink
        {
            // Returns null when the property map is null, the key is absent, or the stored value
            // is not a DiffList<OdxElementDiff>.
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuProxyLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Uses the same key as the getter and the constructor; changing the key in only one of
            // these places would split them.
            set { mProperties["EcuProxyLinkCollection"] = value; }
        }

        public new VEcuProxyLinkCollection Left
        {
            get { return mLeft as VEcuProxyLinkCollection; }
            set { mLeft = value; }
        }

        public new VEcuProxyLinkCollection Right
        {
            get { return mRight as VEcuProxyLinkCollection; }
            set { mRight = value; }
        }

        public EcuProxyLinkCollectionDiff(VEcuProxyLinkCollection left, VEcuProxyLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count is the size of the larger side: left 3 and right 5 give 5, left 3 with a
            // null right gives 3, and two null sides give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["EcuProxyLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public EcuProxyLinkCollectionDiff(VEcuProxyLinkCollection left, VEcuProxyLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuProxyLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuProxyLinkCollection(this);
        }

        /// <summary>
        /// Added passes the right collection; every other result passes the left one, which may be
        /// null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuProxyLinkCollection(Right);
            }
            else
            {
                visitor.VisitEcuProxyLinkCollection(Left);
            }
        }
    }
}
