/*
 * Compares two scale constr collections, a left and a right, and owns one DiffList under the key
 * "ScaleConstrCollection" for the diffs of their items. The constructor creates that list, so the
 * ScaleConstr property can find it as soon as the object exists. Left and Right retype the base
 * fields. The two Accept overloads either hand this diff to a diff-model visitor or hand one of
 * the compared collections to an element visitor, depending on Result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two scale constr collections; the item diffs are kept under the key
    /// "ScaleConstrCollection".
    /// </summary>
    public class ScaleConstrCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Returns null when mProperties is null, when the key is absent, or when the stored value
        /// is not a DiffList&lt;OdxElementDiff&gt;. The setter replaces the entry the constructor
        /// made.
        /// </summary>
        public DiffList<OdxElementDiff> ScaleConstr
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ScaleConstrCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["ScaleConstrCollection"] = value; }
        }

        /// <summary>
        /// Hides the base Left but reads and writes the same mLeft field. The "as" cast yields null
        /// if that field holds something other than a VScaleConstrCollection.
        /// </summary>
        public new VScaleConstrCollection Left
        {
            get { return mLeft as VScaleConstrCollection; }
            set { mLeft = value; }
        }

        public new VScaleConstrCollection Right
        {
            get { return mRight as VScaleConstrCollection; }
            set { mRight = value; }
        }

        public ScaleConstrCollectionDiff(VScaleConstrCollection left, VScaleConstrCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The list size is the larger of the two collection sizes: left 3 and right 5 give 5,
            // left null and right 4 give 4, and both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["ScaleConstrCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public ScaleConstrCollectionDiff(VScaleConstrCollection left, VScaleConstrCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// This constructor is private, so it can only be reached from inside the class; it still
        /// creates an empty list, with count 0, under the key.
        /// </summary>
        private ScaleConstrCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitScaleConstrCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right. Every other result, Unknown included, passes Left, which
            // is null if the diff was built without a left collection.
            if (Result == DiffResult.Added)
            {
                visitor.VisitScaleConstrCollection(Right);
            }
            else
            {
                visitor.VisitScaleConstrCollection(Left);
            }
        }
    }
}
