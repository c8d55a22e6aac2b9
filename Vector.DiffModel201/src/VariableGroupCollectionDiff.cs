/*
 * Builds the diff between two variable group collections. The constructor stores a DiffList of
 * item diffs in mProperties under the key "VariableGroupCollection", and the VariableGroup
 * property reads and replaces that entry. For element visitors, Added selects the right collection
 * and any other result selects the left.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two variable group collections; the item diffs are kept under the key
    /// "VariableGroupCollection".
    /// </summary>
    public class VariableGroupCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Null comes back when mProperties is null, when no entry exists under the key, or when
        /// the entry is not a DiffList&lt;OdxElementDiff&gt;. The getter and the setter share the
        /// constructor's key string.
        /// </summary>
        public DiffList<OdxElementDiff> VariableGroup
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("VariableGroupCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["VariableGroupCollection"] = value; }
        }

        public new VVariableGroupCollection Left
        {
            get { return mLeft as VVariableGroupCollection; }
            set { mLeft = value; }
        }

        public new VVariableGroupCollection Right
        {
            get { return mRight as VVariableGroupCollection; }
            set { mRight = value; }
        }

        public VariableGroupCollectionDiff(VVariableGroupCollection left, VVariableGroupCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Takes the larger item count when both sides exist, otherwise the count of the
            // non-null side, otherwise 0. For example, left 2 and right 7 give 7, left null and
            // right 6 give 6, and both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["VariableGroupCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public VariableGroupCollectionDiff(VVariableGroupCollection left, VVariableGroupCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides null with result Unknown, so the stored list is created with count 0.
        /// </summary>
        private VariableGroupCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVariableGroupCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right. Every other result visits Left, which is null if no left
            // collection was given.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVariableGroupCollection(Right);
            }
            else
            {
                visitor.VisitVariableGroupCollection(Left);
            }
        }
    }
}
