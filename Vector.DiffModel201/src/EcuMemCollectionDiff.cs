/*
 * Compares two VEcuMemCollection values. The constructor places a DiffList for the per-item diffs
 * in mProperties under one key, EcuMem gives typed read and replace access to that entry, and
 * visitors get the diff or the side its result picks.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two ecu mem collections; the item diffs are kept under the key "EcuMemCollection".
    /// </summary>
    public class EcuMemCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> EcuMem
        {
            get
            {
                // Stays null unless mProperties exists and holds the key, so a diff without the
                // entry reads as null rather than throwing.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuMemCollection", out diff);
                }
                // A stored value of another type also comes back as null through the as cast.
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["EcuMemCollection"] = value; }
        }

        public new VEcuMemCollection Left
        {
            get { return mLeft as VEcuMemCollection; }
            set { mLeft = value; }
        }

        public new VEcuMemCollection Right
        {
            get { return mRight as VEcuMemCollection; }
            set { mRight = value; }
        }

        public EcuMemCollectionDiff(VEcuMemCollection left, VEcuMemCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Picks the larger Count() when both collections are present, otherwise the present
            // one's Count(), otherwise 0; for example, left 4 and right null gives 4, and both
            // null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Uses the same key as the EcuMem property; renaming only one of them makes the
            // property read null.
            mProperties["EcuMemCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public EcuMemCollectionDiff(VEcuMemCollection left, VEcuMemCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuMemCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuMemCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuMemCollection(Right);
            }
            else
            {
                visitor.VisitEcuMemCollection(Left);
            }
        }
    }
}
