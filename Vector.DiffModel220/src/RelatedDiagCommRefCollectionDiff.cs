/*
 * Compares two related-diag-comm-ref collections, keeping both sides, a result code, and a list of
 * child diffs stored in the inherited property map. The constructor creates that list once from
 * the sizes of the two sides. RelatedDiagCommRef exposes the list, and the Accept overloads send a
 * visitor either this diff or one of the compared collections.
 */
using System;
using Vector.ODXToolset.ODX220Model;
namespace Vector.DiffModel220
{
    public class RelatedDiagCommRefCollectionDiff : OdxElementDiff, IDiffElement
    {
        
        public DiffList<OdxElementDiff> RelatedDiagCommRef
        {
            get { IDiffElement d = null; if (mProperties != null) { mProperties.TryGetValue("RelatedDiagCommRefCollection", out d); } return d as DiffList<OdxElementDiff>; }
            set { mProperties["RelatedDiagCommRefCollection"] = value; }
        }
        /// <summary>
        /// The `as` cast returns null when the stored left object is of another type; the setter
        /// writes straight into the shared base field.
        /// </summary>
        public new VRelatedDiagCommRefCollection Left { get { return mLeft as VRelatedDiagCommRefCollection; } set { mLeft = value; } }
        public new VRelatedDiagCommRefCollection Right { get { return mRight as VRelatedDiagCommRefCollection; } set { mRight = value; } }
        
        public RelatedDiagCommRefCollectionDiff(VRelatedDiagCommRefCollection left, VRelatedDiagCommRefCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Both present: size is the larger count, so 2 and 7 give 7; a single non-null side
            // supplies its own count; with none the size stays 0.
            int size = 0;
            if (left != null)
            {
                if (right != null)
                {
                    size = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    size = left.Count();
                }
            }
            else
            {
                if (right != null)
                {
                    size = right.Count();
                }
            }
            // Storing the list here makes RelatedDiagCommRef non-null right after construction,
            // even when both sides are null and the size is 0.
            mProperties["RelatedDiagCommRefCollection"] = new DiffList<OdxElementDiff>(size);
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The diff-model visitor gets the diff object itself, not either compared collection.
            visitor.VisitRelatedDiagCommRefCollection(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                // An added element exists only on the right, so that side is visited; any other
                // result goes to the left.
                visitor.VisitRelatedDiagCommRefCollection(Right);
            }
            else
            {
                visitor.VisitRelatedDiagCommRefCollection(Left);
            }
        }
        
        public RelatedDiagCommRefCollectionDiff(VRelatedDiagCommRefCollection left, VRelatedDiagCommRefCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private RelatedDiagCommRefCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
