using System;
using Vector.ODXToolset.ODX220Model;
using ODXMODEL = Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff entry for a pair of data object property collections; per-item differences live in the
    /// DataObjectProp list.
    /// </summary>
    public class DataObjectPropCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> DataObjectProp
        {
            // Returns null when the list is missing or stored under this key as another type; the
            // setter assumes mProperties exists.
            get { IDiffElement temp = null; if (mProperties != null) mProperties.TryGetValue("DataObjectPropCollection", out temp); return temp as DiffList<OdxElementDiff>; }
            set { mProperties["DataObjectPropCollection"] = value; }
        }

        /// <summary>
        /// Returns the original VeCU element. In case types has been added in merged model, NULL will be returned.
        /// </summary>
        public VDataObjectPropCollection Left
        {
            get { return mLeft as VDataObjectPropCollection; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Returns the modified VeCU element. In case types has been removed in merged model, NULL will be returned.
        /// </summary>
        public VDataObjectPropCollection Right
        {
            get { return mRight as VDataObjectPropCollection; }
            set { mRight = value; }
        }

        /// <summary>
        /// Either side may be null; the per-item list is sized for the larger side, so two
        /// collections of 3 and 5 items give capacity 5, and two nulls give 0.
        /// </summary>
        public DataObjectPropCollectionDiff(VDataObjectPropCollection left, VDataObjectPropCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                if (right != null)
                {
                    count = Math.Max(left.Count(), right.Count());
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
            
            // Replaces any list the base constructor may have stored under this key.
            mProperties["DataObjectPropCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            visitor.VisitDataObjectPropCollection(this);
        }

        /// <summary>
        /// An added collection has only the modified side, so Right is visited; every other result,
        /// including Unknown, visits Left.
        /// </summary>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if (Result == Vector.DiffModel220.DiffResult.Added)
                visitor.VisitDataObjectPropCollection(Right);
            else
                visitor.VisitDataObjectPropCollection(Left);
        }
    
        public DataObjectPropCollectionDiff(VDataObjectPropCollection left, VDataObjectPropCollection right)
            :this(left, right, DiffResult.Unknown)
        { 
        }
        
        // forbid the default constructor with no parameters
        private DataObjectPropCollectionDiff()
            :this(null, null, DiffResult.Unknown)
        {
        }
    }
}
