/*
 * Records how two flash collections differ: the constructor sizes and stores a new item list in
 * the shared mProperties map, the Flash property reads or replaces that entry, and the Accept
 * overloads hand the diff or one compared collection to a visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two flash collections; the item diffs are kept under the key "FlashCollection".
    /// </summary>
    public class FlashCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter tolerates a null map and a missing or wrongly typed entry, returning null in
        /// each case; the setter indexes the map directly and overwrites the list the constructor
        /// stored.
        /// </summary>
        public DiffList<OdxElementDiff> Flash
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FlashCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["FlashCollection"] = value; }
        }

        public new VFlashCollection Left
        {
            get { return mLeft as VFlashCollection; }
            set { mLeft = value; }
        }

        public new VFlashCollection Right
        {
            get { return mRight as VFlashCollection; }
            set { mRight = value; }
        }

        public FlashCollectionDiff(VFlashCollection left, VFlashCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Count is the larger of the two sides' Count() values, or the one side present: left
            // 3 and right 5 give 5, left null and right 4 give 4, both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Indexing mProperties here relies on the base constructor having created it;
            // otherwise this line throws.
            mProperties["FlashCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public FlashCollectionDiff(VFlashCollection left, VFlashCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private FlashCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFlashCollection(this);
        }

        /// <summary>
        /// Added visits Right; any other result visits Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFlashCollection(Right);
            }
            else
            {
                visitor.VisitFlashCollection(Left);
            }
        }
    }
}
