using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Describes a difference between two precondition state reference collections.
    /// </summary>
    public class PreConditionStateRefCollectionDiff : OdxElementDiff
    {
        #region Properties

        /// <summary>
        /// Gets a list of changes for the PreConditionStateRefCollection property.
        /// </summary>
        public DiffList<OdxElementDiff> PreConditionStateRef
        {
            get
            {
                // Null is returned when the map is absent or lacks this key.
                IDiffElement o = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("PreConditionStateRefCollection", out o);
                }
                // The "as" cast gives null for an entry of an unexpected type instead of throwing.
                return o as DiffList<OdxElementDiff>;
            }
            set
            {
                // This key must stay identical to the one in the getter and constructor. Unlike
                // the getter, the map is not null-checked here.
                this.mProperties["PreConditionStateRefCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the left hand side of the diff comparison.
        /// </summary>
        public VPreConditionStateRefCollection Left
        {
            get
            {
                // Returns null if the stored left element is not a
                // VPreConditionStateRefCollection.
                return mLeft as VPreConditionStateRefCollection;
            }
            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the right hand side of the diff comparison.
        /// </summary>
        public VPreConditionStateRefCollection Right
        {
            get
            {
                return mRight as VPreConditionStateRefCollection;
            }
            set
            {
                mRight = value;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the PreConditionStateRefCollectionDiff class.
        /// </summary>
        /// <param name="left">The left hand side of the diff comparison.</param>
        /// <param name="right">The right hand side of the diff comparison.</param>
        /// <param name="result">Specifies the diff result.</param>
        public PreConditionStateRefCollectionDiff(VPreConditionStateRefCollection left, VPreConditionStateRefCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Used only as the initial list capacity. It remains 0 if both sides are null.
            int sizeEstimate = 0;
            if (left != null)
            {
                if (right != null)
                {
                    // The larger side sets the capacity, so 0 references on the left and 3 on the
                    // right give 3.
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

            // Created in every constructor path, so a fresh instance always holds an empty list
            // under this key.
            this.mProperties["PreConditionStateRefCollection"] = new DiffList<OdxElementDiff>(sizeEstimate);
        }

        /// <summary>
        /// Accepts a diff model visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPreConditionStateRefCollection(this);
        }

        /// <summary>
        /// Accepts an element visitor for the right hand side if the element was added, otherwise for the left hand side.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added elements are visited from the right side. Any other result, including Unknown,
            // visits Left, which can be null.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitPreConditionStateRefCollection(this.Right);
            }
            else
            {
                visitor.VisitPreConditionStateRefCollection(this.Left);
            }
        }

        /// <summary>
        /// Initializes a new instance of the PreConditionStateRefCollectionDiff class.
        /// </summary>
        /// <param name="left">The left hand side of the diff comparison.</param>
        /// <param name="right">The right hand side of the diff comparison.</param>
        public PreConditionStateRefCollectionDiff(VPreConditionStateRefCollection left, VPreConditionStateRefCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Creates an instance with no sides, a result of Unknown and a zero-capacity list.
        /// </summary>
        private PreConditionStateRefCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        #endregion
    }
}
