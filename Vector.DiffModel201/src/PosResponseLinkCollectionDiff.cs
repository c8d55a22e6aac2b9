/*
 * Holds the comparison of two VPosResponseLinkCollection instances as one diff tree node built on
 * OdxElementDiff. The main constructor stores both sides and the result through the base class,
 * then puts a DiffList under the "PosResponseLinkCollection" key of mProperties, and the
 * PosResponseLink property reads and writes that key. The typed Left and Right properties view the
 * base fields as collections. The two Accept overloads send either this diff or one of its source
 * collections to the matching visitor method.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff class for the comparison of VPosResponseLinkCollection instances
    /// </summary>
    public class PosResponseLinkCollectionDiff : OdxElementDiff
    {
        /// <summary>
        /// Either side may be null, and the list size is the larger count of the sides present:
        /// left 3 and right 5 give 5, left 3 alone gives 3, and two nulls give 0.
        /// </summary>
        public PosResponseLinkCollectionDiff(VPosResponseLinkCollection left, VPosResponseLinkCollection right,
                                             DiffResult result)
            : base(left, right, result)
        {
            // prefill the diff list with possible values.
            int maxElements = 0;

            // if two lists are given for comparison
            if (left != null && right != null)
            {
                maxElements = Math.Max(left.Count(), right.Count());
            }

            // list contains only items of the given list 
            else if (left != null)
            {
                maxElements = left.Count();
            }
            else if (right != null)
            {
                maxElements = right.Count();
            }

            // This key must match the one used by the PosResponseLink accessors, or they will no
            // longer find the list.
            mProperties["PosResponseLinkCollection"] = new DiffList<OdxElementDiff>(maxElements);
        }

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public PosResponseLinkCollectionDiff(VPosResponseLinkCollection left, VPosResponseLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PosResponseLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public DiffList<OdxElementDiff> PosResponseLink
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("PosResponseLinkCollection", out value);
                }
                // Returns null when mProperties is null, the key is absent, or another element
                // type was stored under it.
                return value as DiffList<OdxElementDiff>;
            }
            set { mProperties["PosResponseLinkCollection"] = value; }
        }

        public new VPosResponseLinkCollection Left
        {
            get { return mLeft as VPosResponseLinkCollection; }
            set { mLeft = value; }
        }

        public new VPosResponseLinkCollection Right
        {
            get { return mRight as VPosResponseLinkCollection; }
            set { mRight = value; }
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPosResponseLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result has no left side, so the right collection is visited; every other
            // result visits the left one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitPosResponseLinkCollection(Right);
            }
            else
            {
                visitor.VisitPosResponseLinkCollection(Left);
            }
        }
    }
}
