/*
 * Pairs a left and a right VOutParamIfLinkCollection with a DiffResult, and keeps the diffs of
 * their entries as a DiffList in the inherited mProperties map under the key
 * "OutParamIfLinkCollection". The constructor sets up that list, OutParamIfLink reads or replaces
 * it, and the two Accept overloads hand either this diff or one of the compared collections to a
 * visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{

    public class OutParamIfLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> OutParamIfLink
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("OutParamIfLinkCollection", out element);
                }
            
                // Returns null when the map is null, when the key is absent, or when the stored
                // value is not a DiffList<OdxElementDiff>.
                return element as DiffList<OdxElementDiff>;
            }
            set { mProperties["OutParamIfLinkCollection"] = (IDiffElement)value; }
        }

        public VOutParamIfLinkCollection Left
        {
            get { return mLeft as VOutParamIfLinkCollection; }
            set { mLeft = value; }
        }

        public VOutParamIfLinkCollection Right
        {
            get { return mRight as VOutParamIfLinkCollection; }
            set { mRight = value; }
        }

        public OutParamIfLinkCollectionDiff(VOutParamIfLinkCollection left, VOutParamIfLinkCollection right, DiffResult result)
            : base((VOdxElement)left, (VOdxElement)right, result)
        {
            // The size is the larger count when both sides exist, the count of the present side
            // when only one exists, and 0 when neither does; for example, left 3 and right 5 give
            // 5, and left null with right 4 gives 4.
            int newListSize = 0;
            if (left != null)
            {
                if (right != null)
                {
                    newListSize = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    newListSize = left.Count();
                }
            }
            else if (right != null)
            {
                newListSize = right.Count();
            }

            mProperties["OutParamIfLinkCollection"] = new DiffList<OdxElementDiff>(newListSize);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitOutParamIfLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added reads Right; every other result, including the Unknown set by the shorter
            // constructors, passes Left, which may be null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitOutParamIfLinkCollection(Right);
            }
            else
            {
                visitor.VisitOutParamIfLinkCollection(Left);
            }
        }

        public OutParamIfLinkCollectionDiff(VOutParamIfLinkCollection left, VOutParamIfLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private OutParamIfLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
