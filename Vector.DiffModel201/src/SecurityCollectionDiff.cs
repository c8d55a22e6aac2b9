/*
 * Compares two security collections and holds the diffs of their items in a DiffList under the key
 * "SecurityCollection" in mProperties. The constructor creates that list, sized from the two
 * collections, so the Security property can return it at once. Left and Right retype the base
 * fields. The Accept overloads send a visitor either this diff or the compared collection selected
 * by Result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two security collections; the item diffs are kept under the key
    /// "SecurityCollection".
    /// </summary>
    public class SecurityCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter yields null when mProperties is null, when the key is missing, or when the
        /// entry is not a DiffList&lt;OdxElementDiff&gt;; the setter overwrites the entry.
        /// </summary>
        public DiffList<OdxElementDiff> Security
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SecurityCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["SecurityCollection"] = value; }
        }

        /// <summary>
        /// Uses an "as" cast over mLeft, so any other stored type reads as null.
        /// </summary>
        public new VSecurityCollection Left
        {
            get { return mLeft as VSecurityCollection; }
            set { mLeft = value; }
        }

        public new VSecurityCollection Right
        {
            get { return mRight as VSecurityCollection; }
            set { mRight = value; }
        }

        public SecurityCollectionDiff(VSecurityCollection left, VSecurityCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Left 5 and right 5 give 5; left 0 and right 2 give 2; left null and right null give
            // 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["SecurityCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public SecurityCollectionDiff(VSecurityCollection left, VSecurityCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The private constructor leads to an empty list with count 0 under the key.
        /// </summary>
        private SecurityCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSecurityCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited for Added; Left is visited for every other result.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSecurityCollection(Right);
            }
            else
            {
                visitor.VisitSecurityCollection(Left);
            }
        }
    }
}
