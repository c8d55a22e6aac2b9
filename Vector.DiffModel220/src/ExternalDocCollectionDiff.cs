using System;
using Vector.ODXToolset;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Holds the left and right external document collections, the overall comparison result and
    /// one diff per element, stored under the key "ExternalDocCollection" in the inherited property
    /// map.
    /// </summary>
    public class ExternalDocCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// List of diffs for the elements of the collection.
        /// </summary>
        public DiffList<OdxElementDiff> ExternalDoc
        {
            get {
                IDiffElement elem = null;
                if (mProperties != null)
                {
                    // TryGetValue leaves elem null when the key is absent, so a missing entry
                    // reads as null.
                    mProperties.TryGetValue("ExternalDocCollection", out elem);
                }

              // The "as" cast yields null if the stored entry is of another type.
              return elem as DiffList<OdxElementDiff>;
            }

            set {
                // Writes without a null check and relies on the base constructor having created
                // mProperties.
                mProperties["ExternalDocCollection"] = value;
            }
        }

        /// <summary>
        /// Left collection
        /// </summary>
        public VExternalDocCollection Left
        {
            get {
                return mLeft as VExternalDocCollection;
            }
            
            set {
                mLeft = value;
            }
        }

        /// <summary>
        /// Right collection
        /// </summary>
        public VExternalDocCollection Right
        {
            get {
                return mRight as VExternalDocCollection;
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
        public ExternalDocCollectionDiff(VExternalDocCollection left, VExternalDocCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Capacity is only a size hint for the list, not a limit on how many diffs may be
            // added.
            int diffListCapacity = 0;

            if (left != null)
            {
                if (right != null)
                {
                    // Both sides present: the larger count is used, e.g. 2 left and 4 right give
                    // 4.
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
            mProperties["ExternalDocCollection"] = new DiffList<OdxElementDiff>(diffListCapacity);
        }

        /// <summary>
        /// This method performs appropriate action based on type of the visitor
        /// </summary>
        /// <param name="visitor">Diff visitor</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitExternalDocCollection(this);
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
                visitor.VisitExternalDocCollection(Right);
            else
                visitor.VisitExternalDocCollection(Left);
        }

        /// <summary>
        /// A constructor without specifying comparison result
        /// </summary>
        /// <param name="left">Left collection</param>
        /// <param name="right">Right collection</param>
        public ExternalDocCollectionDiff(VExternalDocCollection left, VExternalDocCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        private ExternalDocCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
