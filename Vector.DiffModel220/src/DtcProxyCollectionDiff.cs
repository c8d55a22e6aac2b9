/*
 * Holds the comparison of two DTC proxy collections: the left and right collections, a result
 * kind, and a list of differences. That list is stored in the inherited property map under the key
 * "DtcProxyCollection" and typed as DiffList<IDiffElement> rather than DiffList<OdxElementDiff>.
 * The constructor builds the list from the larger collection's count. Accept sends a diff-model
 * visitor to this object, and sends an element visitor to the right collection when the result is
 * Added and to the left one otherwise.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DtcProxyCollection difference class. Show difference of DtcProxyCollection
    /// </summary>
    public class DtcProxyCollectionDiff : OdxElementDiff, IDiffElement
    {
        #region property

        /// <summary>
        /// difference of DtcProxy
        /// </summary>
        public DiffList<IDiffElement> DtcProxy
        {
            get
            {
                // Yields null when the map is missing, when no entry exists under the key, or when
                // the stored value is not a DiffList<IDiffElement>.
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DtcProxyCollection", out result);
                }
                return result as DiffList<IDiffElement>;
            }
            // Shares its key with the constructor, so a value assigned here replaces the list
            // built there.
            set { mProperties["DtcProxyCollection"] = value; }
        }

        public VDtcProxyCollection Left
        {
            get { return (mLeft as VDtcProxyCollection); }
            set
            {
                mLeft = value;
            }
        }

        public VDtcProxyCollection Right
        {
            get { return (mRight as VDtcProxyCollection); }
            set
            {
                mRight = value;
            }
        }
        #endregion

        #region constructors

        public DtcProxyCollectionDiff(VDtcProxyCollection left, VDtcProxyCollection right, DiffResult result):
            base(left,right,result)
        {
            // Example: 2 proxies on the left and 4 on the right give 4; a null left side with 4 on
            // the right gives 4; both null give 0.
            int count = 0;
            if (left!=null)
            {
                if (right!=null)
                {
                    count = System.Math.Max(left.Count(),right.Count());
                }
                else
                {
                    count = left.Count();
                }
            }
            else
            {
                if (right != null)
                {
                    count = right.Count();
                }
            }
            mProperties["DtcProxyCollection"] = new DiffList<IDiffElement>(count);
        }
        #endregion

        #region public method

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDtcProxyCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result visits Right; all other results, Unknown included, visit Left.
            if (base.Result == DiffResult.Added)
            {
                visitor.VisitDtcProxyCollection(this.Right);
            }
            else
            {
                visitor.VisitDtcProxyCollection(this.Left);
            }
        }

        public DtcProxyCollectionDiff(VDtcProxyCollection left, VDtcProxyCollection right) : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides are null here, so the list is built with a count of 0.
        /// </summary>
        private DtcProxyCollectionDiff() : this(null,null,DiffResult.Unknown)
        {
        }

        #endregion
    }
}
