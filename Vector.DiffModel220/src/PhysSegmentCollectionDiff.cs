using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Describes a difference between two physical segment collections.
    /// </summary>
    public class PhysSegmentCollectionDiff : OdxElementDiff
    {
        #region Properties

        /// <summary>
        /// Gets a list of changes for the PhysSegmentCollection property.
        /// </summary>
        public DiffList<OdxElementDiff> PhysSegment
        {
            get
            {
                // Stays null if the map is missing or has no entry under this key.
                IDiffElement o = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("PhysSegmentCollection", out o);
                }
                // Yields null rather than throwing when the entry has another type.
                return o as DiffList<OdxElementDiff>;
            }
            set
            {
                // The key must match the getter and constructor. This setter does not guard
                // against a null map.
                this.mProperties["PhysSegmentCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the left hand side of the diff comparison.
        /// </summary>
        public VPhysSegmentCollection Left
        {
            get
            {
                // Returns null if the stored left element is not a VPhysSegmentCollection.
                return mLeft as VPhysSegmentCollection;
            }
            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the right hand side of the diff comparison.
        /// </summary>
        public VPhysSegmentCollection Right
        {
            get
            {
                return mRight as VPhysSegmentCollection;
            }
            set
            {
                mRight = value;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the PhysSegmentCollectionDiff class.
        /// </summary>
        /// <param name="left">The left hand side of the diff comparison.</param>
        /// <param name="right">The right hand side of the diff comparison.</param>
        /// <param name="result">Specifies the diff result.</param>
        public PhysSegmentCollectionDiff(VPhysSegmentCollection left, VPhysSegmentCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Initial capacity only. Both sides null leave it at 0.
            int sizeEstimate = 0;
            if (left != null)
            {
                if (right != null)
                {
                    // The larger count is taken, so 2 segments on the left and 4 on the right give
                    // a capacity of 4.
                    sizeEstimate = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    sizeEstimate = left.Count();
                }
            }
            else if (right != null)
            {
                sizeEstimate = right.Count();
            }

            // The constructor always creates an empty list under this key, before any entries are
            // added.
            this.mProperties["PhysSegmentCollection"] = new DiffList<OdxElementDiff>(sizeEstimate);
        }

        /// <summary>
        /// Accepts a diff model visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysSegmentCollection(this);
        }

        /// <summary>
        /// Accepts an element visitor for the right hand side if the element was added, otherwise for the left hand side.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an added element is taken from the right. For any other result, including
            // Unknown, Left is passed, even if it is null.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitPhysSegmentCollection(this.Right);
            }
            else
            {
                visitor.VisitPhysSegmentCollection(this.Left);
            }
        }

        /// <summary>
        /// Initializes a new instance of the PhysSegmentCollectionDiff class.
        /// </summary>
        /// <param name="left">The left hand side of the diff comparison.</param>
        /// <param name="right">The right hand side of the diff comparison.</param>
        public PhysSegmentCollectionDiff(VPhysSegmentCollection left, VPhysSegmentCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Creates a diff with both sides null and an empty list of capacity 0.
        /// </summary>
        private PhysSegmentCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        #endregion
    }
}
