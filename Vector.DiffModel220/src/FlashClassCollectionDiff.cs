using System;
using Vector.ODXToolset;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Holds the left and right flash class collections, the overall comparison result and one diff
    /// per element, stored under the key "FlashClassCollection" in the inherited property map.
    /// </summary>
    public class FlashClassCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// List of diffs for the elements of the collection.
        /// </summary>
        public DiffList<OdxElementDiff> FlashClass
        {
            get {
                IDiffElement elem = null;
                if (mProperties != null)
                {
                    // A missing key leaves elem null, so the getter returns null instead of
                    // throwing.
                    mProperties.TryGetValue("FlashClassCollection", out elem);
                }

              // The "as" cast gives null if the stored entry has another type.
              return elem as DiffList<OdxElementDiff>;
            }

            set {
                // Assumes mProperties was created by the base constructor.
                mProperties["FlashClassCollection"] = value;
            }
        }

        /// <summary>
        /// Left collection
        /// </summary>
        public VFlashClassCollection Left
        {
            get {
                return mLeft as VFlashClassCollection;
            }
            
            set {
                mLeft = value;
            }
        }

        /// <summary>
        /// Right collection
        /// </summary>
        public VFlashClassCollection Right
        {
            get {
                return mRight as VFlashClassCollection;
            }
            
            set {
                mRight = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="left">Left collection</param>
        /// <param name="right">Right collection</param>
        /// <param name="result">Comparison result</param>
        public FlashClassCollectionDiff(VFlashClassCollection left, VFlashClassCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Capacity is only a size hint for the list, not a limit on how many diffs may be
            // added.
            int diffListCapacity = 0;

            if (left != null)
            {
                if (right != null)
                {
                    // Both sides present: the larger count is used, e.g. 4 left and 7 right give
                    // 7.
                    diffListCapacity = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    diffListCapacity = left.Count();
                }
            }
            else if (right != null)
            {
                diffListCapacity = right.Count();
            }

            // Always creates the list, with capacity 0 when both sides are null, so the getter
            // returns a list after construction.
            mProperties["FlashClassCollection"] = new DiffList<OdxElementDiff>(diffListCapacity);
        }

        /// <summary>
        /// This method performs appropriate action based on type of the visitor
        /// </summary>
        /// <param name="visitor">Diff visitor</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFlashClassCollection(this);
        }

        /// <summary>
        /// This method performs appropriate action based on type of the visitor
        /// </summary>
        /// <param name="visitor">ODX visitor</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added collection exists only on the right side, so the right one is visited;
            // every other result visits the left.
            if (this.Result == DiffResult.Added)
                visitor.VisitFlashClassCollection(Right);
            else
                visitor.VisitFlashClassCollection(Left);
        }

        /// <summary>
        /// A constructor without specifying comparison result
        /// </summary>
        /// <param name="left">Left collection</param>
        /// <param name="right">Right collection</param>
        public FlashClassCollectionDiff(VFlashClassCollection left, VFlashClassCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        private FlashClassCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
