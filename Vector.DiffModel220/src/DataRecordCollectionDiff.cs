/*
 * Records the difference between two data-record collections, an original Left and a modified
 * Right, held in the fields inherited from OdxElementDiff. The constructor puts an empty DiffList
 * of element diffs under the key "DataRecordCollection" in the shared mProperties map, and the
 * DataRecord property reads and writes that same entry. A diff-model visitor is handed this diff
 * itself, while a model visitor is handed whichever side element exists.
 */
using System;
using Vector.ODXToolset.ODX220Model;
using ODXMODEL = Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class DataRecordCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> DataRecord
        {
            // Gives null if the map is absent, the key is not present, or the entry is some other
            // diff type; the key has to stay identical to the one the constructor writes.
            get { IDiffElement temp = null; if (mProperties != null) mProperties.TryGetValue("DataRecordCollection", out temp); return temp as DiffList<OdxElementDiff>; }
            set { mProperties["DataRecordCollection"] = value; }
        }

        /// <summary>
        /// Returns the original VeCU element. In case types has been added in merged model, NULL will be returned.
        /// </summary>
        public VDataRecordCollection Left
        {
            get { return mLeft as VDataRecordCollection; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Returns the modified VeCU element. In case types has been removed in merged model, NULL will be returned.
        /// </summary>
        public VDataRecordCollection Right
        {
            get { return mRight as VDataRecordCollection; }
            set { mRight = value; }
        }

        public DataRecordCollectionDiff(VDataRecordCollection left, VDataRecordCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Stays 0 when both sides are null, which is the path the private parameterless
            // constructor takes.
            int count = 0;
            if (left != null)
            {
                if (right != null)
                {
                    // With both sides present the longer collection sets the size: a left count of
                    // 4 and a right count of 2 gives 4.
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
            
            mProperties["DataRecordCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            visitor.VisitDataRecordCollection(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Right is visited only for Added, because an added record has no Left; Removed,
            // Unknown and any other result visit Left.
            if (Result == Vector.DiffModel220.DiffResult.Added)
                visitor.VisitDataRecordCollection(Right);
            else
                visitor.VisitDataRecordCollection(Left);
        }
    
        public DataRecordCollectionDiff(VDataRecordCollection left, VDataRecordCollection right)
            :this(left, right, DiffResult.Unknown)
        { 
        }
        
        // forbid the default constructor with no parameters
        private DataRecordCollectionDiff()
            :this(null, null, DiffResult.Unknown)
        {
        }
    }
}
