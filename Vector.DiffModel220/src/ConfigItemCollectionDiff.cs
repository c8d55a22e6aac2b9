/*
 * Pairs a left and a right VConfigItemCollection into one diff node and keeps the per-item child
 * diffs in a DiffList stored in the inherited mProperties map under "ConfigItemCollection". The
 * constructor sizes that list from both sides, and ConfigItem reads or replaces it. The two Accept
 * overloads send either this diff node or one of its underlying collections to a visitor.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    public class ConfigItemCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> ConfigItem
        {
            get
            {
                // Yields null instead of throwing when mProperties is null, the key is missing, or
                // the stored value is not a DiffList<OdxElementDiff>.
                IDiffElement collection = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ConfigItemCollection", out collection);
                }

                return collection as DiffList<OdxElementDiff>;
            }

            set
            {
                mProperties["ConfigItemCollection"] = value;
            }
        }

        public VConfigItemCollection Left
        {
            get
            {
                return mLeft as VConfigItemCollection;
            }

            set
            {
                mLeft = value;
            }
        }

        public VConfigItemCollection Right
        {
            get
            {
                return mRight as VConfigItemCollection;
            }

            set
            {
                mRight = value;
            }
        }

        public ConfigItemCollectionDiff(VConfigItemCollection left, VConfigItemCollection right, DiffResult result)
            : base(left, right, result)
        {
            // List capacity calculation as number of pseudo children.
            int nChilds = 0;
            // Example: left with 3 items and right with 5 gives capacity 5, only a left with 4
            // gives 4, and both null gives 0.
            if (left != null)
            {
                if (right != null)
                {
                    nChilds = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    nChilds = left.Count();
                }
            }
            else
            {
                if (right != null)
                {
                    nChilds = right.Count();
                }
            }

            mProperties["ConfigItemCollection"] = new DiffList<OdxElementDiff>(nChilds);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitConfigItemCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result visits Right; every other result, including Unknown, visits
            // Left, which is null for a node built with a null left side.
            if (Result == DiffResult.Added)
            {
                visitor.VisitConfigItemCollection(this.Right);
            }
            else
            {
                visitor.VisitConfigItemCollection(Left);
            }
        }

        public ConfigItemCollectionDiff(VConfigItemCollection left, VConfigItemCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ConfigItemCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
