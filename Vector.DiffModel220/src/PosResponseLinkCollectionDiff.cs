using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Describes a difference between two positive response link collections.
    /// </summary>
    public class PosResponseLinkCollectionDiff : OdxElementDiff
    {
        #region Properties

        /// <summary>
        /// Gets a list of changes for the PosResponseLinkCollection property.
        /// </summary>
        public DiffList<OdxElementDiff> PosResponseLink
        {
            get
            {
                // Remains null when there is no map or no entry under this key.
                IDiffElement o = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("PosResponseLinkCollection", out o);
                }
                // The cast returns null instead of throwing for an entry of another type.
                return o as DiffList<OdxElementDiff>;
            }
            set
            {
                // Uses the same key as the getter and constructor, and both must change together.
                // A null map is not checked here.
                this.mProperties["PosResponseLinkCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the left hand side of the diff comparison.
        /// </summary>
        public VPosResponseLinkCollection Left
        {
            get
            {
                // Returns null if the stored left element is not a VPosResponseLinkCollection.
                return mLeft as VPosResponseLinkCollection;
            }
            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the right hand side of the diff comparison.
        /// </summary>
        public VPosResponseLinkCollection Right
        {
            get
            {
                return mRight as VPosResponseLinkCollection;
            }
            set
            {
                mRight = value;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the PosResponseLinkCollectionDiff class.
        /// </summary>
        /// <param name="left">The left hand side of the diff comparison.</param>
        /// <param name="right">The right hand side of the diff comparison.</param>
        /// <param name="result">Specifies the diff result.</param>
        public PosResponseLinkCollectionDiff(VPosResponseLinkCollection left, VPosResponseLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Capacity hint for the change list. It is 0 when neither side is given.
            int sizeEstimate = 0;
            if (left != null)
            {
                if (right != null)
                {
                    // For example, 6 links on the left and 1 on the right give a capacity of 6.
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

            // Always present after construction, so the getter returns an empty list rather than
            // null for a new instance.
            this.mProperties["PosResponseLinkCollection"] = new DiffList<OdxElementDiff>(sizeEstimate);
        }

        /// <summary>
        /// Accepts a diff model visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPosResponseLinkCollection(this);
        }

        /// <summary>
        /// Accepts an element visitor for the right hand side if the element was added, otherwise for the left hand side.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added element has only a right side. Removed, changed or Unknown results fall
            // through to Left, which may be null.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitPosResponseLinkCollection(this.Right);
            }
            else
            {
                visitor.VisitPosResponseLinkCollection(this.Left);
            }
        }

        /// <summary>
        /// Initializes a new instance of the PosResponseLinkCollectionDiff class.
        /// </summary>
        /// <param name="left">The left hand side of the diff comparison.</param>
        /// <param name="right">The right hand side of the diff comparison.</param>
        public PosResponseLinkCollectionDiff(VPosResponseLinkCollection left, VPosResponseLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Parameterless form with no sides, giving a result of Unknown and an empty list.
        /// </summary>
        private PosResponseLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        #endregion
    }
}
