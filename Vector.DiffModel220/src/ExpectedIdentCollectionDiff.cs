using System;
using Vector.ODXToolset;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Holds the left and right expected identification collections, the overall comparison result
    /// and one diff per element, stored under the key "ExpectedIdentCollection" in the inherited
    /// property map.
    /// </summary>
    public class ExpectedIdentCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// List of diffs for the elements of the collection.
        /// </summary>
        public DiffList<OdxElementDiff> ExpectedIdent
        {
            get {
                IDiffElement elem = null;
                if (mProperties != null)
                {
                    // TryGetValue leaves elem null when the key is absent, so a missing entry
                    // reads as null rather than throwing.
                    mProperties.TryGetValue("ExpectedIdentCollection", out elem);
                }

              // The "as" cast returns null if the stored entry is not a DiffList of
              // OdxElementDiff.
              return elem as DiffList<OdxElementDiff>;
            }

            set {
                // Writes into the property map without a null check, so it relies on the base
                // constructor having created mProperties.
                mProperties["ExpectedIdentCollection"] = value;
            }
        }

        /// <summary>
        /// Left collection
        /// </summary>
        public VExpectedIdentCollection Left
        {
            get {
                // Reads the shared base field, so this returns null when the stored side is of
                // another type.
                return mLeft as VExpectedIdentCollection;
            }
            
            set {
                mLeft = value;
            }
        }

        /// <summary>
        /// Right collection
        /// </summary>
        public VExpectedIdentCollection Right
        {
            get {
                return mRight as VExpectedIdentCollection;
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
        public ExpectedIdentCollectionDiff(VExpectedIdentCollection left, VExpectedIdentCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Capacity is only a size hint for the list; it does not limit how many diffs may be
            // added.
            int diffListCapacity = 0;

            if (left != null)
            {
                if (right != null)
                {
                    // Both sides present: reserve room for the larger one, e.g. 3 left and 5 right
                    // give 5.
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

            // Always creates the list, even with both sides null (capacity 0), so the getter
            // returns a list after construction.
            mProperties["ExpectedIdentCollection"] = new DiffList<OdxElementDiff>(diffListCapacity);
        }

        /// <summary>
        /// This method performs appropriate action based on type of the visitor
        /// </summary>
        /// <param name="visitor">Diff visitor</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitExpectedIdentCollection(this);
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
                visitor.VisitExpectedIdentCollection(Right);
            else
                visitor.VisitExpectedIdentCollection(Left);
        }

        /// <summary>
        /// A constructor without specifying comparison result
        /// </summary>
        /// <param name="left">Left collection</param>
        /// <param name="right">Right collection</param>
        public ExpectedIdentCollectionDiff(VExpectedIdentCollection left, VExpectedIdentCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        private ExpectedIdentCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
