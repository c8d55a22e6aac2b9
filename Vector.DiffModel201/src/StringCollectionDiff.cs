/*
 * Compares two string collections and keeps a list of per-string diffs in the base property map
 * under one fixed key. The constructor creates that list, passing it the larger of the two
 * collection counts, and the String property reads or replaces it. Left and Right recast the base
 * fields, and Accept routes a visitor to the diff or to one side according to the result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two string collections; the item diffs are kept under the key "StringCollection".
    /// </summary>
    public class StringCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<PrimitiveTypeDiff<string>> String
        {
            get
            {
                // Returns null when the map is null, the key is absent, or the stored value is not
                // a DiffList of string diffs.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("StringCollection", out diff);
                }
                return diff as DiffList<PrimitiveTypeDiff<string>>;
            }
            // Overwrites the list that the constructor stored under the same key.
            set { mProperties["StringCollection"] = value; }
        }

        public new VStringCollection Left
        {
            get { return mLeft as VStringCollection; }
            set { mLeft = value; }
        }

        public new VStringCollection Right
        {
            get { return mRight as VStringCollection; }
            set { mRight = value; }
        }

        public StringCollectionDiff(VStringCollection left, VStringCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                // Example: a left of 3 items and a right of 5 gives 5; a left of 4 with a null
                // right gives 4; both null leaves 0.
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["StringCollection"] = new DiffList<PrimitiveTypeDiff<string>>(count);
        }

        public StringCollectionDiff(VStringCollection left, VStringCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private StringCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStringCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitStringCollection(Right);
            }
            else
            {
                visitor.VisitStringCollection(Left);
            }
        }
    }
}
