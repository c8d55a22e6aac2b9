/*
 * Diffs two VDiagCommProxyCollection elements and keeps the item-level diffs in one
 * DiffList<IDiffElement>, stored under the DiagCommProxyCollection key of the inherited
 * mProperties map. Each constructor chains to the three-argument one, which creates that list up
 * front, sized from the larger of the two collections. A visitor gets this diff or the right or
 * left collection, depending on whether the result is Added.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class DiagCommProxyCollectionDiff : OdxElementDiff, IDiffElement
    {
        #region Properties
        /// <summary>
        /// The property name and the map key differ: the list lives under DiagCommProxyCollection,
        /// not DiagCommProxy.
        /// </summary>
        public DiffList<IDiffElement> DiagCommProxy
        {
            get
            {
                IDiffElement lDiffListTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DiagCommProxyCollection", out lDiffListTemp);
                }
                if (lDiffListTemp is DiffList<IDiffElement>)
                {
                    return (DiffList<IDiffElement>)lDiffListTemp;
                }

                return null;
            }
            set
            {
                mProperties["DiagCommProxyCollection"] = value;
            }
        }
        #endregion

        #region Database Accessor
        public new VDiagCommProxyCollection Left
        {
            get { return mLeft as VDiagCommProxyCollection; }
            set
            {
                mLeft = value;
            }
        }

        public new VDiagCommProxyCollection Right
        {
            get { return mRight as VDiagCommProxyCollection; }
            set
            {
                mRight = value;
            }
        }
        #endregion
        #region Constructors
        public DiagCommProxyCollectionDiff(VDiagCommProxyCollection left, VDiagCommProxyCollection right ,DiffResult result)
            : base(left,right,result)
        {
            // Stays 0 when both sides are null, as in the private parameterless constructor.
            int lCount = 0;

            if (left != null)
            {
                if (right != null)
                {
                    // Example: a left side with 3 items and a right side with 5 gives 5; when only
                    // one side is present, its own count is used.
                    lCount = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    lCount = left.Count();
                }
            }
            else
            {
                if (right != null)
                {
                    lCount = right.Count();
                }
            }

            // Relies on the base constructor having created mProperties, since the indexer is used
            // without a null check.
            mProperties["DiagCommProxyCollection"] = new DiffList<IDiffElement>(lCount);
        }
        #endregion
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagCommProxyCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits the right collection; anything else visits the left one.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagCommProxyCollection(this.Right);
            }
            else
            {
                visitor.VisitDiagCommProxyCollection(this.Left);
            }
        }

        public DiagCommProxyCollectionDiff(VDiagCommProxyCollection left, VDiagCommProxyCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DiagCommProxyCollectionDiff()
            : this(null,null, DiffResult.Unknown)
        {
        }
    }
}
