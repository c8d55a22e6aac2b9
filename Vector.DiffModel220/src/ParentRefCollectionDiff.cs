/*
 * Pairs two parent-reference collections as one diff node and keeps a list for the child diffs
 * under the "ParentRefCollection" key of the inherited property dictionary. Construction passes
 * the larger side's entry count to the list's constructor. ParentRef exposes or swaps that list,
 * and Left and Right cast the stored sides back to the collection type.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    public class ParentRefCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> ParentRef
        {
            get
            {
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("ParentRefCollection", out element);
                }
                return (element as DiffList<OdxElementDiff>);
            }
            set
            {
                // Overwrites the list the constructor created under the same key, so the getter
                // returns the new value afterwards.
                this.mProperties["ParentRefCollection"] = value;
            }
        }

        public VParentRefCollection Left
        {
            get
            {
                // The as cast returns null rather than throwing if the stored left object is of
                // another type.
                return (this.mLeft as VParentRefCollection);
            }
            set
            {
                this.mLeft = value;
            }
        }

        public VParentRefCollection Right
        {
            get
            {
                return (this.mRight as VParentRefCollection);
            }
            set
            {
                this.mRight = value;
            }
        }

        public ParentRefCollectionDiff(VParentRefCollection left, VParentRefCollection right, DiffResult result) : base(left, right, result)
        {
            int num = 0;
            if (left == null)
            {
                if (right != null)
                {
                    num = right.Count();
                }
            }
            else if (right == null)
            {
                num = left.Count();
            }
            else
            {
                num = (left.Count() < right.Count()) ? right.Count() : left.Count();
            }
            this.mProperties["ParentRefCollection"] = new DiffList<OdxElementDiff>(num);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitParentRefCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // A diff marked Added hands the right collection to the element visitor; all other
            // results hand over the left one.
            if (base.Result == DiffResult.Added)
            {
                visitor.VisitParentRefCollection(this.Right);
            }
            else
            {
                visitor.VisitParentRefCollection(this.Left);
            }
        }

        public ParentRefCollectionDiff(VParentRefCollection left, VParentRefCollection right) : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with both sides null and Unknown, so 0 is passed to the list's constructor.
        /// </summary>
        private ParentRefCollectionDiff() : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
