/*
 * Diffs two special-data-group collections, one per compared side. The diffs of the individual
 * groups are collected in a DiffList under the "SdgCollection" key of the inherited property map.
 * The constructor prepares that list sized by the larger input, Sdg reads or replaces it, and each
 * Accept overload sends either this node or the relevant source collection to its visitor type.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class SdgCollectionDiff : OdxElementDiff, IDiffElement
    {
        #region P R O P E R T I E S
        public DiffList<OdxElementDiff> Sdg
        {
            get
            {
                IDiffElement outValue = null;
                // Guards against a null map; a missing key or a mismatched list type both yield
                // null.
                if (mProperties != null) { mProperties.TryGetValue("SdgCollection", out outValue); }

                return (outValue as DiffList<OdxElementDiff>); 
            }
            set { mProperties["SdgCollection"] = value; }
        }

        public VSdgCollection Left { get { return mLeft as VSdgCollection; } set { mLeft = value; } }
        public VSdgCollection Right { get { return mRight as VSdgCollection; } set { mRight = value; } }
        #endregion

        #region OdxElementDiff
        public SdgCollectionDiff(VSdgCollection left, VSdgCollection right, DiffResult result)

            : base(left, right, result)
        {
            int myCount = 0;

            // The nested checks pick a count from whichever sides exist, with 0 when neither does.
            if (left != null)
            {
                if (right != null)
                {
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

            // Creating the list in the constructor means Sdg returns a list, not null, on a
            // freshly built instance.
            mProperties["SdgCollection"] = new DiffList<OdxElementDiff>(myCount);
        }

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitSdgCollection(this); }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; Removed, Unknown and any other result visit Left.
            if (Result == DiffResult.Added) {  visitor.VisitSdgCollection(Right); }
            else { visitor.VisitSdgCollection(Left); }
        }


        public SdgCollectionDiff(VSdgCollection left, VSdgCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SdgCollectionDiff()
        :this(null, null, DiffResult.Unknown)
        {
        }

        #endregion
    }
}
