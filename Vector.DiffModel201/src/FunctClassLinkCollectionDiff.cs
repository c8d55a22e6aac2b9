/*
 * Diffs two funct class link collections: the constructor measures both sides and stores a new
 * item list in mProperties, FunctClassLink reads or swaps that list, and the Accept overloads send
 * either the diff or one collection to a visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two funct class link collections; the item diffs are kept under the key
    /// "FunctClassLinkCollection".
    /// </summary>
    public class FunctClassLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null for a null map, a missing key, or an entry that is not a
        /// DiffList&lt;OdxElementDiff&gt;; the setter overwrites the same key the constructor
        /// filled.
        /// </summary>
        public DiffList<OdxElementDiff> FunctClassLink
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FunctClassLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["FunctClassLinkCollection"] = value; }
        }

        /// <summary>
        /// Declared new, so code holding an OdxElementDiff reference reads the base Left rather
        /// than this typed one.
        /// </summary>
        public new VFunctClassLinkCollection Left
        {
            get { return mLeft as VFunctClassLinkCollection; }
            set { mLeft = value; }
        }

        public new VFunctClassLinkCollection Right
        {
            get { return mRight as VFunctClassLinkCollection; }
            set { mRight = value; }
        }

        public FunctClassLinkCollectionDiff(VFunctClassLinkCollection left, VFunctClassLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Count is Math.Max of both Count() values when both sides exist, otherwise the
            // present side's: left 4 and right 9 give 9, left null and right 3 give 3, both null
            // give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Indexes mProperties without a null check, so the base constructor must have created
            // it.
            mProperties["FunctClassLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public FunctClassLinkCollectionDiff(VFunctClassLinkCollection left, VFunctClassLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private FunctClassLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctClassLinkCollection(this);
        }

        /// <summary>
        /// Chooses Right for Added and Left for every other result.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFunctClassLinkCollection(Right);
            }
            else
            {
                visitor.VisitFunctClassLinkCollection(Left);
            }
        }
    }
}
