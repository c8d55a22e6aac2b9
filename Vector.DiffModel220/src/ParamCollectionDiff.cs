/*
 * Records a comparison between two parameter collections, left and right, and keeps a list of
 * per-element diffs in the inherited property dictionary under the key "ParamCollection". The
 * constructor creates that list from the larger input collection's count. The Param property reads
 * or replaces the list. The two Accept overloads send either this diff node or one of its original
 * collections to a visitor.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    public class ParamCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> Param
        {
            get
            {
                // Yields null when the dictionary is missing, when the key is absent, or when the
                // stored value is not a DiffList<OdxElementDiff>.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("ParamCollection", out element);
                }
                return (element as DiffList<OdxElementDiff>);
            }
            set
            {
                this.mProperties["ParamCollection"] = value;
            }
        }

        public VParamCollection Left
        {
            get
            {
                return (this.mLeft as VParamCollection);
            }
            set
            {
                this.mLeft = value;
            }
        }

        public VParamCollection Right
        {
            get
            {
                return (this.mRight as VParamCollection);
            }
            set
            {
                this.mRight = value;
            }
        }

        public ParamCollectionDiff(VParamCollection left, VParamCollection right, DiffResult result) : base(left, right, result)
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
                // The larger count is passed to the DiffList constructor: left 3 and right 5 gives
                // 5, equal counts take the left count, and both sides null leaves 0.
                num = (left.Count() < right.Count()) ? right.Count() : left.Count();
            }
            this.mProperties["ParamCollection"] = new DiffList<OdxElementDiff>(num);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitParamCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result visits Right; every other result, Unknown included, visits
            // Left, which is null when left was null.
            if (base.Result == DiffResult.Added)
            {
                visitor.VisitParamCollection(this.Right);
            }
            else
            {
                visitor.VisitParamCollection(this.Left);
            }
        }

        public ParamCollectionDiff(VParamCollection left, VParamCollection right) : this(left, right, DiffResult.Unknown)
        {
        }

        private ParamCollectionDiff() : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
