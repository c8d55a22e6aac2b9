/*
 * Diffs two VEcuGroupCollection values. The constructor stores a new DiffList for the item diffs
 * in mProperties, the EcuGroup property reads and replaces that entry, and visitors receive either
 * the diff or the one side its result selects.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two ecu group collections; the item diffs are kept under the key
    /// "EcuGroupCollection".
    /// </summary>
    public class EcuGroupCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> EcuGroup
        {
            // Returns null when mProperties is null, when the key is absent, or when the entry is
            // not a DiffList<OdxElementDiff>. The key must match the one the constructor writes.
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuGroupCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["EcuGroupCollection"] = value; }
        }

        public new VEcuGroupCollection Left
        {
            get { return mLeft as VEcuGroupCollection; }
            set { mLeft = value; }
        }

        public new VEcuGroupCollection Right
        {
            get { return mRight as VEcuGroupCollection; }
            set { mRight = value; }
        }

        public EcuGroupCollectionDiff(VEcuGroupCollection left, VEcuGroupCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count is the larger Count() when both sides exist, the present side's Count()
            // when one side is null, and 0 when both are null; for example, 3 left and 5 right
            // items give 5.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Relies on the base constructor having created mProperties; assigning through a null
            // dictionary would throw.
            mProperties["EcuGroupCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public EcuGroupCollectionDiff(VEcuGroupCollection left, VEcuGroupCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuGroupCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuGroupCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuGroupCollection(Right);
            }
            else
            {
                visitor.VisitEcuGroupCollection(Left);
            }
        }
    }
}
