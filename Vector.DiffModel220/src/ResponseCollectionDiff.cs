/*
 * Records how two response collections, one per compared side, differ from each other. The
 * per-item diffs go in a DiffList kept under the "ResponseCollection" key of the inherited
 * property map. The constructor creates that list empty and sizes it from both inputs, and callers
 * then read and fill it through Response. The two Accept overloads hand a visitor either this diff
 * node or one of the two source collections.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ResponseCollectionDiff : OdxElementDiff, IDiffElement
    {
        #region P R O P E R T I E S
        public DiffList<OdxElementDiff> Response
        {
            get
            {
                // The null check and TryGetValue mean a missing map or a missing key leaves
                // outValue null.
                IDiffElement outValue = null;
                if (mProperties != null) { mProperties.TryGetValue("ResponseCollection", out outValue); }

                // The as-cast also returns null when the stored value is a DiffList of a different
                // element type.
                return (outValue as DiffList<OdxElementDiff>); 
            }
            set { mProperties["ResponseCollection"] = value; }
        }

        public VResponseCollection Left { get { return mLeft as VResponseCollection; } set { mLeft = value; } }
        public VResponseCollection Right { get { return mRight as VResponseCollection; } set { mRight = value; } }
        #endregion

        #region OdxElementDiff
        public ResponseCollectionDiff(VResponseCollection left, VResponseCollection right, DiffResult result)

            : base(left, right, result)
        {
            int myCount = 0;

            if (left != null)
            {
                if (right != null)
                {
                    // When both sides are present the larger count wins, so left 3 and right 5
                    // gives 5.
                    myCount = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    myCount = left.Count();
                }
            }
            else if (right != null)
            {
                myCount = right.Count();
            }

            mProperties["ResponseCollection"] = new DiffList<OdxElementDiff>(myCount);
        }

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitResponseCollection(this); }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result reads Right, because nothing exists on the left; every other
            // result, Unknown included, passes Left.
            if (Result == DiffResult.Added) {  visitor.VisitResponseCollection(Right); }
            else { visitor.VisitResponseCollection(Left); }
        }


        public ResponseCollectionDiff(VResponseCollection left, VResponseCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ResponseCollectionDiff()
        :this(null, null, DiffResult.Unknown)
        {
        }

        #endregion
    }
}
