/*
 * Diffs two VDiagLayerCollection elements and holds the per-layer diffs in a
 * DiffList<OdxElementDiff>, kept under the DiagLayerCollection key of the inherited mProperties
 * map. The three-argument constructor, which every other constructor reaches, creates that list
 * sized from the larger collection. Visitor routing matches the other diff classes: the diff
 * itself goes to the diff-model visitor, and the right or left collection goes to the element
 * visitor.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class DiagLayerCollectionDiff : OdxElementDiff, IDiffElement
    {
        #region Properties
        public DiffList<OdxElementDiff> DiagLayer
        {
            get
            {
                IDiffElement lDiffListTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DiagLayerCollection", out lDiffListTemp);
                }
                // The check is for DiffList<OdxElementDiff> exactly, so a list of another element
                // type stored under this key reads back as null.
                if (lDiffListTemp is DiffList<OdxElementDiff>)
                {
                    return (DiffList<OdxElementDiff>)lDiffListTemp;
                }

                return null;
            }
            set
            {
                mProperties["DiagLayerCollection"] = value;
            }
        }
        #endregion

        #region Database Accessor
        public new VDiagLayerCollection Left
        {
            get { return mLeft as VDiagLayerCollection; }
            set
            {
                mLeft = value;
            }
        }

        public new VDiagLayerCollection Right
        {
            get { return mRight as VDiagLayerCollection; }
            set
            {
                mRight = value;
            }
        }
        #endregion
        #region Constructors
        public DiagLayerCollectionDiff(VDiagLayerCollection left, VDiagLayerCollection right ,DiffResult result)
            : base(left,right,result)
        {
            // Stays 0 when neither side exists; with the left side holding 2 layers and the right
            // 4, lCount becomes 4.
            int lCount = 0;

            if (left != null)
            {
                if (right != null)
                {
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

            // Replaces any list stored under this key before, and expects mProperties to be
            // non-null at this point.
            mProperties["DiagLayerCollection"] = new DiffList<OdxElementDiff>(lCount);
        }
        #endregion
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagLayerCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added picks the right collection.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagLayerCollection(this.Right);
            }
            else
            {
                visitor.VisitDiagLayerCollection(this.Left);
            }
        }

        public DiagLayerCollectionDiff(VDiagLayerCollection left, VDiagLayerCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DiagLayerCollectionDiff()
            : this(null,null, DiffResult.Unknown)
        {
        }
    }
}
