/*
 * Represents the comparison of two VDatablockCollection instances, with their child diffs
 * collected in a DiffList stored in mProperties under "DatablockCollection". The constructor
 * presizes that list from the item counts of whichever sides exist, and the Datablock property
 * exposes it. The Accept overloads dispatch to the datablock-collection visit method, passing
 * either this node or the Right or Left collection.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    public class DatablockCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> Datablock
        {
            get
            {
                IDiffElement collection = null;
                if (mProperties != null)
                {
                    // The key must match the one used by the setter and constructor, or the getter
                    // silently returns null.
                    mProperties.TryGetValue("DatablockCollection", out collection);
                }

                return collection as DiffList<OdxElementDiff>;
            }

            set
            {
                mProperties["DatablockCollection"] = value;
            }
        }

        public VDatablockCollection Left
        {
            get
            {
                return mLeft as VDatablockCollection;
            }

            set
            {
                mLeft = value;
            }
        }

        public VDatablockCollection Right
        {
            get
            {
                return mRight as VDatablockCollection;
            }

            set
            {
                mRight = value;
            }
        }

        public DatablockCollectionDiff(VDatablockCollection left, VDatablockCollection right, DiffResult result)
            : base(left, right, result)
        {
            // List capacity calculation as number of pseudo children.
            int nChilds = 0;
            if (left != null)
            {
                if (right != null)
                {
                    // Example: a left of 6 and a right of 4 give capacity 6; a null right uses the
                    // left count alone.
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

            mProperties["DatablockCollection"] = new DiffList<OdxElementDiff>(nChilds);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDatablockCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                // An Added node passes Right; any other result passes Left, which may be null.
                visitor.VisitDatablockCollection(this.Right);
            }
            else
            {
                visitor.VisitDatablockCollection(Left);
            }
        }

        public DatablockCollectionDiff(VDatablockCollection left, VDatablockCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DatablockCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
