/*
 * Diffs two compu scale collections. The constructor builds an empty DiffList of item diffs, sized
 * from the larger side, and stores it in mProperties under "CompuScaleCollection"; the CompuScale
 * property reads and replaces that entry. Visitors receive either this diff or the underlying
 * collection. In the compu-scales versus prog-code choice this type is the compu-scales branch.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two compu scale collections; the item diffs are kept under the key
    /// "CompuScaleCollection".
    /// </summary>
    public class CompuScaleCollectionDiff : OdxElementDiff, ICompuScalesProgCodeChoiceDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> CompuScale
        {
            get
            {
                IDiffElement diff = null;
                // Yields null when mProperties is absent, when the key is missing, or when the
                // stored value is not a DiffList<OdxElementDiff>; the getter, the setter and the
                // constructor must all use the same key string.
                if (mProperties != null)
                {
                    mProperties.TryGetValue("CompuScaleCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["CompuScaleCollection"] = value; }
        }

        public new VCompuScaleCollection Left
        {
            get { return mLeft as VCompuScaleCollection; }
            set { mLeft = value; }
        }

        public new VCompuScaleCollection Right
        {
            get { return mRight as VCompuScaleCollection; }
            set { mRight = value; }
        }

        public CompuScaleCollectionDiff(VCompuScaleCollection left, VCompuScaleCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Sets the item-list size: the larger count when both sides exist, otherwise the count
            // of the side that is present, otherwise 0. For example, left 3 and right 5 give 5,
            // left 4 and right null give 4, and both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Indexes mProperties right after the base constructor runs, so it relies on the base
            // having created that dictionary.
            mProperties["CompuScaleCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public CompuScaleCollectionDiff(VCompuScaleCollection left, VCompuScaleCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CompuScaleCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompuScaleCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Right exists for an added collection; every other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompuScaleCollection(Right);
            }
            else
            {
                visitor.VisitCompuScaleCollection(Left);
            }
        }

        /// <summary>
        /// Always the compu-scales branch, so IsProgCode is false and GetAsProgCode returns null.
        /// </summary>
        public bool IsCompuScales()
        {
            return true;
        }

        public CompuScaleCollectionDiff GetAsCompuScales()
        {
            return this;
        }

        public bool IsProgCode()
        {
            return false;
        }

        public ProgCodeDiff GetAsProgCode()
        {
            return null;
        }
    }
}
