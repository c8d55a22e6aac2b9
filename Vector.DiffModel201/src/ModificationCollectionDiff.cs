/*
 * Compares two modification collections and keeps one DiffList for the diffs of their items in the
 * base mProperties, under the key "ModificationCollection". The constructor sizes that list from
 * whichever sides are present. Modification reads and replaces the list through the same key, and
 * Accept routes this diff or a compared collection to the matching visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two modification collections; the item diffs are kept under the key
    /// "ModificationCollection".
    /// </summary>
    public class ModificationCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null if mProperties is null, if the key has no entry, or if the entry
        /// is not a DiffList&lt;OdxElementDiff&gt;. Assigning null stores null under the key.
        /// </summary>
        public DiffList<OdxElementDiff> Modification
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ModificationCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["ModificationCollection"] = value; }
        }

        /// <summary>
        /// The as-cast yields null for any mLeft that is not a VModificationCollection.
        /// </summary>
        public new VModificationCollection Left
        {
            get { return mLeft as VModificationCollection; }
            set { mLeft = value; }
        }

        public new VModificationCollection Right
        {
            get { return mRight as VModificationCollection; }
            set { mRight = value; }
        }

        public ModificationCollectionDiff(VModificationCollection left, VModificationCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                // For example, left 4 and right 1 give 4, and left null with right 9 gives 9, from
                // the branch below.
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // The key is filled even when both sides are null, with a count of 0.
            mProperties["ModificationCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public ModificationCollectionDiff(VModificationCollection left, VModificationCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ModificationCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitModificationCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right, and any other result, Unknown included, selects Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitModificationCollection(Right);
            }
            else
            {
                visitor.VisitModificationCollection(Left);
            }
        }
    }
}
