/*
 * Compares two sdg collections and keeps the diffs of their items in a DiffList stored in
 * mProperties under the key "SdgCollection". The list is created in the constructor, so the Sdg
 * property finds it as soon as the object exists. Left and Right retype the base fields. The
 * Accept overloads pass either this diff or one of the two compared collections to a visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two sdg collections; the item diffs are kept under the key "SdgCollection".
    /// </summary>
    public class SdgCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Null comes back when mProperties is null, when the key is missing, or when the stored
        /// value is not a DiffList&lt;OdxElementDiff&gt;.
        /// </summary>
        public DiffList<OdxElementDiff> Sdg
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SdgCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["SdgCollection"] = value; }
        }

        /// <summary>
        /// Reads mLeft through an "as" cast, so a value of another type reads as null.
        /// </summary>
        public new VSdgCollection Left
        {
            get { return mLeft as VSdgCollection; }
            set { mLeft = value; }
        }

        public new VSdgCollection Right
        {
            get { return mRight as VSdgCollection; }
            set { mRight = value; }
        }

        public SdgCollectionDiff(VSdgCollection left, VSdgCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Example: left with 2 items and right with 7 gives 7; left 4 and right null gives 4;
            // both null leaves 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["SdgCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public SdgCollectionDiff(VSdgCollection left, VSdgCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The private constructor chains with two nulls and Unknown, which leads to an empty list
        /// with count 0.
        /// </summary>
        private SdgCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSdgCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added passes Right; every other result passes Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSdgCollection(Right);
            }
            else
            {
                visitor.VisitSdgCollection(Left);
            }
        }
    }
}
