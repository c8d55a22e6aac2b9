/*
 * Holds the comparison of two related-doc collections: both sides, the outcome, and a child-diff
 * list kept under one key in the inherited property map. The constructor builds the list from the
 * larger side's count, RelatedDoc reads or replaces it, and the Accept overloads dispatch this
 * diff or one compared side to a visitor.
 */
using System;
using Vector.ODXToolset.ODX220Model;
namespace Vector.DiffModel220
{
    public class RelatedDocCollectionDiff : OdxElementDiff, IDiffElement
    {
        
        public DiffList<OdxElementDiff> RelatedDoc
        {
            get { IDiffElement d = null; if (mProperties != null) { mProperties.TryGetValue("RelatedDocCollection", out d); } return d as DiffList<OdxElementDiff>; }
            // Replaces the list the constructor stored under the same key, so later reads through
            // the getter see the new list.
            set { mProperties["RelatedDocCollection"] = value; }
        }
        public new VRelatedDocCollection Left { get { return mLeft as VRelatedDocCollection; } set { mLeft = value; } }
        public new VRelatedDocCollection Right { get { return mRight as VRelatedDocCollection; } set { mRight = value; } }
        
        public RelatedDocCollectionDiff(VRelatedDocCollection left, VRelatedDocCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Example: left with 4 entries and right null gives size 4; both with 4 and 6 give 6;
            // neither present gives 0.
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
            mProperties["RelatedDocCollection"] = new DiffList<OdxElementDiff>(size);
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitRelatedDocCollection(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                // Added means the entry is found only on the right, so the right collection is
                // visited; every other result uses the left.
                visitor.VisitRelatedDocCollection(Right);
            }
            else
            {
                visitor.VisitRelatedDocCollection(Left);
            }
        }
        
        public RelatedDocCollectionDiff(VRelatedDocCollection left, VRelatedDocCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with two null sides, so it ends with an empty size-0 list and an Unknown result.
        /// </summary>
        private RelatedDocCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
