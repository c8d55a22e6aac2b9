/*
 * Compares two collections of choice entries that can each be an SDG or an SD, keeping per-entry
 * results under the "SdgSdChoiceCollection" key of the inherited property map. The list is typed
 * as DiffList of IDiffElement, so it can hold diffs of either kind. The constructor sizes the list
 * from the inputs, SdgSdChoice exposes it, and the Accept overloads dispatch to diff-model or
 * element visitors.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class SdgSdChoiceCollectionDiff : OdxElementDiff, IDiffElement
    {
        #region P R O P E R T I E S
        public DiffList<IDiffElement> SdgSdChoice
        {
            get
            {
                IDiffElement outValue = null;
                if (mProperties != null) { mProperties.TryGetValue("SdgSdChoiceCollection", out outValue); }

                // Returns null unless the stored value is exactly a DiffList of IDiffElement.
                return (outValue as DiffList<IDiffElement>); 
            }
            set { mProperties["SdgSdChoiceCollection"] = value; }
        }

        public VSdgSdChoiceCollection Left { get { return mLeft as VSdgSdChoiceCollection; } set { mLeft = value; } }
        public VSdgSdChoiceCollection Right { get { return mRight as VSdgSdChoiceCollection; } set { mRight = value; } }
        #endregion

        #region OdxElementDiff
        public SdgSdChoiceCollectionDiff(VSdgSdChoiceCollection left, VSdgSdChoiceCollection right, DiffResult result)

            : base(left, right, result)
        {
            int myCount = 0;

            if (left != null)
            {
                if (right != null)
                {
                    // With both sides present the list takes the larger count, for example 7 when
                    // left has 7 and right has 1.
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

            // The list starts empty and is sized from that count; item diffs are added later
            // through SdgSdChoice.
            mProperties["SdgSdChoiceCollection"] = new DiffList<IDiffElement>(myCount);
        }

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitSdgSdChoiceCollection(this); }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // For an Added result the left side has nothing to show, so Right is visited;
            // otherwise Left is.
            if (Result == DiffResult.Added) {  visitor.VisitSdgSdChoiceCollection(Right); }
            else { visitor.VisitSdgSdChoiceCollection(Left); }
        }


        public SdgSdChoiceCollectionDiff(VSdgSdChoiceCollection left, VSdgSdChoiceCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with both sides null, giving a count of 0 and an Unknown result.
        /// </summary>
        private SdgSdChoiceCollectionDiff()
        :this(null, null, DiffResult.Unknown)
        {
        }

        #endregion
    }
}
