/*
 * Three diff types each pair a left and a right ODX collection and keep one DiffList for the
 * per-item diffs in the inherited mProperties dictionary, under a fixed key. Each three-argument
 * constructor sizes that list from the collections and stores it. The typed Left and Right
 * properties cast the base mLeft and mRight fields. The Accept overloads hand either the diff
 * itself to a diff-model visitor or one source collection to an element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class DoubleCollectionDiff : OdxElementDiff, IDiffElement
    {
        #region Constructors

        /// <summary>
        /// Chains with both sides null, so the size passed to the DiffList is 0 and Result is
        /// Unknown.
        /// </summary>
        private DoubleCollectionDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Delegates with DiffResult.Unknown as the result.
        /// </summary>
        public DoubleCollectionDiff(VDoubleCollection left, VDoubleCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }


        /// <summary>
        /// The list size is the larger count when both sides exist, otherwise the count of the
        /// non-null side, or 0 when both are null. For example, left 3 and right 5 give 5, and left
        /// 3 with right null gives 3.
        /// </summary>
        public DoubleCollectionDiff(VDoubleCollection left, VDoubleCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;      // for performance matters
            if (left != null)
            {
                if (right != null)
                {
                    count = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    count = left.Count();
                }
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // The key must match the one the Double property reads and writes, or the getter
            // returns null.
            mProperties["DoubleCollection"] = new DiffList<PrimitiveTypeDiff<double>>(count);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The getter returns null when mProperties is null, when the key is missing, or when the
        /// stored entry is not a DiffList of double diffs. The setter overwrites the entry directly
        /// and accepts null.
        /// </summary>
        public DiffList<PrimitiveTypeDiff<double>> Double
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DoubleCollection", out diff);
                }
                return diff as DiffList<PrimitiveTypeDiff<double>>;
            }
            set { mProperties["DoubleCollection"] = value; }
        }

        public VDoubleCollection Left
        {
            // The as-cast yields null if mLeft holds an object of another type.
            get { return mLeft as VDoubleCollection; }
            set { mLeft = value; }
        }

        public VDoubleCollection Right
        {
            // The as-cast yields null if mRight holds an object of another type.
            get { return mRight as VDoubleCollection; }
            set { mRight = value; }
        }

        #endregion Properties

        #region Methodes

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDoubleCollection(this);
        }


        /// <summary>
        /// Visits Right only for Added. Every other result, including Unknown, visits Left, which
        /// can be null when only a right collection was given.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDoubleCollection(Right);
            }
            else
            {
                visitor.VisitDoubleCollection(Left);
            }
        }


        #endregion Methodes
    }

    /// <summary>
    /// Has the same shape as DoubleCollectionDiff, but the item list is typed as IDiffElement under
    /// the key DtcProxyCollection. Its declaration names only OdxElementDiff as a base.
    /// </summary>
    public class DtcProxyCollectionDiff : OdxElementDiff
    {
        #region Constructors

        private DtcProxyCollectionDiff() : this(null, null, DiffResult.Unknown)
        {
        }


        public DtcProxyCollectionDiff(VDtcProxyCollection left, VDtcProxyCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }


        /// <summary>
        /// Uses the same sizing rule as the other constructors: the maximum of both counts, or the
        /// count of the single non-null side, or 0.
        /// </summary>
        public DtcProxyCollectionDiff(VDtcProxyCollection left, VDtcProxyCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;      // for performance matters
            if (left != null)
            {
                if (right != null)
                {
                    count = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    count = left.Count();
                }
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["DtcProxyCollection"] = new DiffList<IDiffElement>(count);
        }

        #endregion Constructors

        #region Properties

        public DiffList<IDiffElement> DtcProxy
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    // The key here must match the one written in the constructor and setter.
                    mProperties.TryGetValue("DtcProxyCollection", out diff);
                }
                return diff as DiffList<IDiffElement>;
            }
            set { mProperties["DtcProxyCollection"] = value; }
        }

        public VDtcProxyCollection Left
        {
            get { return mLeft as VDtcProxyCollection; }
            set { mLeft = value; }
        }

        public VDtcProxyCollection Right
        {
            get { return mRight as VDtcProxyCollection; }
            set { mRight = value; }
        }

        #endregion Properties

        #region Methodes

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDtcProxyCollection(this);
        }

        /// <summary>
        /// Added routes to Right, and any other result routes to Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDtcProxyCollection(Right);
            }
            else
            {
                visitor.VisitDtcProxyCollection(Left);
            }
        }

        #endregion Methodes
    }

    /// <summary>
    /// Has the same shape again, with item diffs typed as OdxElementDiff under the key
    /// DynIdDefModeInfoCollection.
    /// </summary>
    public class DynIdDefModeInfoCollectionDiff : OdxElementDiff
    {
        #region Constructors

        private DynIdDefModeInfoCollectionDiff() : this(null, null, DiffResult.Unknown)
        {
        }


        public DynIdDefModeInfoCollectionDiff(VDynIdDefModeInfoCollection left, VDynIdDefModeInfoCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }


        public DynIdDefModeInfoCollectionDiff(VDynIdDefModeInfoCollection left, VDynIdDefModeInfoCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;      // for performance matters
            if (left != null)
            {
                if (right != null)
                {
                    count = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    count = left.Count();
                }
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Stores a list whose element type matches the cast in the DynIdDefModeInfo getter. A
            // list of another element type stored under this key would make the getter return
            // null.
            mProperties["DynIdDefModeInfoCollection"] = new DiffList<OdxElementDiff>(count);
        }

        #endregion Constructors

        #region Properties

        public DiffList<OdxElementDiff> DynIdDefModeInfo
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DynIdDefModeInfoCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["DynIdDefModeInfoCollection"] = value; }
        }

        public VDynIdDefModeInfoCollection Left
        {
            get { return mLeft as VDynIdDefModeInfoCollection; }
            set { mLeft = value; }
        }

        public VDynIdDefModeInfoCollection Right
        {
            get { return mRight as VDynIdDefModeInfoCollection; }
            set { mRight = value; }
        }

        #endregion Properties

        #region Methodes

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynIdDefModeInfoCollection(this);
        }


        /// <summary>
        /// Visits Right for Added and Left for every other result, as in the other two types.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynIdDefModeInfoCollection(Right);
            }
            else
            {
                visitor.VisitDynIdDefModeInfoCollection(Left);
            }
        }

        #endregion Methodes
    }
}
