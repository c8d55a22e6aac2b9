/*
 * Holds the comparison of two DTC link collections: the left and right collections, a result kind,
 * and a list of per-element differences. That list is kept in the inherited property map under the
 * key "DtcLinkCollection". The constructor builds the list from the larger collection's count.
 * Accept sends a diff-model visitor to this object, and sends an element visitor to the right
 * collection for an Added result or to the left one otherwise.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DtcLinkCollection difference class. Show difference of DtcLinkCollection
    /// </summary>
    public class DtcLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        #region property

        /// <summary>
        /// difference of DtcLink
        /// </summary>
        public DiffList<OdxElementDiff> DtcLink
        {
            get
            {
                // Yields null when the map is missing, when it has no entry under the key, or when
                // the entry is not a DiffList<OdxElementDiff>.
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DtcLinkCollection", out result);
                }
                return result as DiffList<OdxElementDiff>;
            }
            // Uses the same key as the constructor, so assigning here replaces the list the
            // constructor created.
            set { mProperties["DtcLinkCollection"] = value; }
        }

        public VDtcLinkCollection Left
        {
            get { return (mLeft as VDtcLinkCollection); }
            set
            {
                mLeft = value;
            }
        }

        public VDtcLinkCollection Right
        {
            get { return (mRight as VDtcLinkCollection); }
            set
            {
                mRight = value;
            }
        }
        #endregion

        #region constructors

        public DtcLinkCollectionDiff( VDtcLinkCollection left, VDtcLinkCollection right, DiffResult result):
            base(left,right,result)
        {
            // Example: 3 links on the left and 5 on the right give 5; a left side of 3 with a null
            // right side gives 3; both null give 0.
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
            mProperties["DtcLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }
        #endregion

        #region public method

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDtcLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result visits Right; every other result, including Unknown, visits
            // Left.
            if (base.Result == DiffResult.Added)
            {
                visitor.VisitDtcLinkCollection(this.Right);
            }
            else
            {
                visitor.VisitDtcLinkCollection(this.Left);
            }
        }

        public DtcLinkCollectionDiff(VDtcLinkCollection left, VDtcLinkCollection right) : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// With both sides null the count stays 0, so the list is built with 0.
        /// </summary>
        private DtcLinkCollectionDiff() : this(null,null,DiffResult.Unknown)
        {
        }

        #endregion
    }
}
