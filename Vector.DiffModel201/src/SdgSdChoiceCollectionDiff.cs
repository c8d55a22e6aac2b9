/*
 * Compares two sdg sd choice collections and keeps the item diffs in a DiffList under the key
 * "SdgSdChoiceCollection". The item type of that list is IDiffElement rather than OdxElementDiff.
 * The constructor creates the list before any caller can read SdgSdChoice. Left and Right retype
 * the base fields, and the Accept overloads route a visitor to this diff or to one of the compared
 * collections.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two sdg sd choice collections; the item diffs are kept under the key
    /// "SdgSdChoiceCollection".
    /// </summary>
    public class SdgSdChoiceCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter casts to DiffList&lt;IDiffElement&gt;, which matches the type the constructor
        /// creates. It returns null if mProperties is null or the key is absent.
        /// </summary>
        public DiffList<IDiffElement> SdgSdChoice
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SdgSdChoiceCollection", out diff);
                }
                return diff as DiffList<IDiffElement>;
            }
            set { mProperties["SdgSdChoiceCollection"] = value; }
        }

        /// <summary>
        /// Backed by mLeft; the "as" cast gives null for any other stored type.
        /// </summary>
        public new VSdgSdChoiceCollection Left
        {
            get { return mLeft as VSdgSdChoiceCollection; }
            set { mLeft = value; }
        }

        public new VSdgSdChoiceCollection Right
        {
            get { return mRight as VSdgSdChoiceCollection; }
            set { mRight = value; }
        }

        public SdgSdChoiceCollectionDiff(VSdgSdChoiceCollection left, VSdgSdChoiceCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The list gets the larger of the two sizes, or the size of whichever side is present:
            // left 6 and right 1 give 6; left null and right 3 give 3.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["SdgSdChoiceCollection"] = new DiffList<IDiffElement>(count);
        }

        public SdgSdChoiceCollectionDiff(VSdgSdChoiceCollection left, VSdgSdChoiceCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Reachable only from inside the class; with both sides null it stores an empty list with
        /// count 0.
        /// </summary>
        private SdgSdChoiceCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSdgSdChoiceCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added is the only result that passes Right.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSdgSdChoiceCollection(Right);
            }
            else
            {
                visitor.VisitSdgSdChoiceCollection(Left);
            }
        }
    }
}
