/*
 * Diffs two VByteStreamCollection objects and keeps their per-item diffs in a DiffList stored in
 * the inherited mProperties map under the key "ByteStreamCollection". The constructor creates that
 * list from the larger side's item count. ByteStream reads or replaces the list. The two Accept
 * methods dispatch either this diff or one chosen side.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two byte stream collections; the item diffs are kept under the key
    /// "ByteStreamCollection".
    /// </summary>
    public class ByteStreamCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> ByteStream
        {
            get
            {
                // Yields null when mProperties is null, when the key is absent, or when the stored
                // value is not a DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ByteStreamCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Writes with no null check, so mProperties must already exist, or the assignment
            // throws.
            set { mProperties["ByteStreamCollection"] = value; }
        }

        public new VByteStreamCollection Left
        {
            get { return mLeft as VByteStreamCollection; }
            set { mLeft = value; }
        }

        public new VByteStreamCollection Right
        {
            get { return mRight as VByteStreamCollection; }
            set { mRight = value; }
        }

        public ByteStreamCollectionDiff(VByteStreamCollection left, VByteStreamCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Picks the count: with both sides present the larger wins, e.g. left 3 and right 5
            // give 5. With one side present, that side's count is used. With neither present, the
            // count stays 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Depends on the base constructor having created mProperties, and replaces any entry
            // already under the key.
            mProperties["ByteStreamCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public ByteStreamCollectionDiff(VByteStreamCollection left, VByteStreamCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ByteStreamCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitByteStreamCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitByteStreamCollection(Right);
            }
            else
            {
                visitor.VisitByteStreamCollection(Left);
            }
        }
    }
}
