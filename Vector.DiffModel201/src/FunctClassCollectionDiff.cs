/*
 * Diffs two funct class collections. Building the diff computes a count from both sides and stores
 * a new item list in mProperties; the FunctClass property then gets or replaces that list, and the
 * Accept overloads hand the diff or one collection to a visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two funct class collections; the item diffs are kept under the key
    /// "FunctClassCollection".
    /// </summary>
    public class FunctClassCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter guards against a null map and a missing or differently typed entry by
        /// returning null; the setter writes the map unchecked and overwrites what the constructor
        /// stored.
        /// </summary>
        public DiffList<OdxElementDiff> FunctClass
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FunctClassCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["FunctClassCollection"] = value; }
        }

        public new VFunctClassCollection Left
        {
            get { return mLeft as VFunctClassCollection; }
            set { mLeft = value; }
        }

        public new VFunctClassCollection Right
        {
            get { return mRight as VFunctClassCollection; }
            set { mRight = value; }
        }

        public FunctClassCollectionDiff(VFunctClassCollection left, VFunctClassCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Uses the larger Count() when both sides exist, else the present side's: left 6 and
            // right 6 give 6, left 1 and right null give 1, both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Assumes the base constructor has already created mProperties, since it is indexed
            // with no null check.
            mProperties["FunctClassCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public FunctClassCollectionDiff(VFunctClassCollection left, VFunctClassCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private FunctClassCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctClassCollection(this);
        }

        /// <summary>
        /// Right for Added, Left for every other result.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFunctClassCollection(Right);
            }
            else
            {
                visitor.VisitFunctClassCollection(Left);
            }
        }
    }
}
