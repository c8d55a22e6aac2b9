/*
 * Compares two VEcuMemConnectorCollection values. The constructor stores a DiffList for the
 * per-item diffs in mProperties, EcuMemConnector gives typed access to that entry, and visitors
 * receive either the diff itself or the one side chosen by its result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two ecu mem connector collections; the item diffs are kept under the key
    /// "EcuMemConnectorCollection".
    /// </summary>
    public class EcuMemConnectorCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> EcuMemConnector
        {
            get
            {
                // Lookup is guarded against a null mProperties, but the setter below writes
                // through the indexer without that check.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuMemConnectorCollection", out diff);
                }
                // Null when the key is missing or when the entry is not a
                // DiffList<OdxElementDiff>.
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["EcuMemConnectorCollection"] = value; }
        }

        public new VEcuMemConnectorCollection Left
        {
            get { return mLeft as VEcuMemConnectorCollection; }
            set { mLeft = value; }
        }

        public new VEcuMemConnectorCollection Right
        {
            get { return mRight as VEcuMemConnectorCollection; }
            set { mRight = value; }
        }

        public EcuMemConnectorCollectionDiff(VEcuMemConnectorCollection left, VEcuMemConnectorCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count covers the longer side: with both present it is the maximum of the two
            // Count() values, with one present it is that side's Count(), and with both null it is
            // 0; for example, 2 left and 6 right give 6.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Written under the key the EcuMemConnector property reads, so the getter finds this
            // list right after construction.
            mProperties["EcuMemConnectorCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public EcuMemConnectorCollectionDiff(VEcuMemConnectorCollection left, VEcuMemConnectorCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuMemConnectorCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuMemConnectorCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuMemConnectorCollection(Right);
            }
            else
            {
                visitor.VisitEcuMemConnectorCollection(Left);
            }
        }
    }
}
