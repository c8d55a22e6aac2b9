using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Describes a difference between two physical vehicle link collections.
    /// </summary>
    public class PhysicalVehicleLinkCollectionDiff : OdxElementDiff
    {
        #region Properties

        /// <summary>
        /// Gets a list of changes for the PhysicalVehicleLinkCollection property.
        /// </summary>
        public DiffList<OdxElementDiff> PhysicalVehicleLink
        {
            get
            {
                // Stays null when the property map is absent or holds no entry under this key, so
                // callers must handle a null list.
                IDiffElement o = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("PhysicalVehicleLinkCollection", out o);
                }
                // The "as" cast yields null instead of throwing if the stored entry is not a
                // DiffList<OdxElementDiff>.
                return o as DiffList<OdxElementDiff>;
            }
            set
            {
                // The key must match the one used by the getter and the constructor, or the list
                // is stored but never found. Unlike the getter, this does not check the map for
                // null.
                this.mProperties["PhysicalVehicleLinkCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the left hand side of the diff comparison.
        /// </summary>
        public VPhysicalVehicleLinkCollection Left
        {
            get
            {
                // Returns null if the stored left element is not a VPhysicalVehicleLinkCollection.
                return mLeft as VPhysicalVehicleLinkCollection;
            }
            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the right hand side of the diff comparison.
        /// </summary>
        public VPhysicalVehicleLinkCollection Right
        {
            get
            {
                return mRight as VPhysicalVehicleLinkCollection;
            }
            set
            {
                mRight = value;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the PhysicalVehicleLinkCollectionDiff class.
        /// </summary>
        /// <param name="left">The left hand side of the diff comparison.</param>
        /// <param name="right">The right hand side of the diff comparison.</param>
        /// <param name="result">Specifies the diff result.</param>
        public PhysicalVehicleLinkCollectionDiff(VPhysicalVehicleLinkCollection left, VPhysicalVehicleLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Capacity hint only. It stays 0 when both sides are null, and the list still starts
            // out empty either way.
            int sizeEstimate = 0;
            if (left != null)
            {
                if (right != null)
                {
                    // The larger side bounds the usual number of entries. For example, 3 links on
                    // the left and 5 on the right give a capacity of 5.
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

            // The list is always created here, so after construction the getter only returns null
            // if the entry is replaced or removed.
            this.mProperties["PhysicalVehicleLinkCollection"] = new DiffList<OdxElementDiff>(sizeEstimate);
        }

        /// <summary>
        /// Accepts a diff model visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysicalVehicleLinkCollection(this);
        }

        /// <summary>
        /// Accepts an element visitor for the right hand side if the element was added, otherwise for the left hand side.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added element exists only on the right. Every other result, including Unknown,
            // visits Left, which may be null.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitPhysicalVehicleLinkCollection(this.Right);
            }
            else
            {
                visitor.VisitPhysicalVehicleLinkCollection(this.Left);
            }
        }

        /// <summary>
        /// Initializes a new instance of the PhysicalVehicleLinkCollectionDiff class.
        /// </summary>
        /// <param name="left">The left hand side of the diff comparison.</param>
        /// <param name="right">The right hand side of the diff comparison.</param>
        public PhysicalVehicleLinkCollectionDiff(VPhysicalVehicleLinkCollection left, VPhysicalVehicleLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Builds an empty diff with no sides and capacity 0.
        /// </summary>
        private PhysicalVehicleLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        #endregion
    }
}
