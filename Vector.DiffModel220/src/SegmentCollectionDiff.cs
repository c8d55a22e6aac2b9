/*
 * Holds the comparison of two segment collections, a left and a right side, as one node of the
 * diff model. The constructor hands both sides and the result to the base class. It then stores an
 * empty per-item diff list in the shared property map, under the key that the Segment property
 * reads and writes. The two Accept overloads route a visitor either to this diff node or to one of
 * the compared collections.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class SegmentCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> Segment
        {
            get
            {
                // Returns null when the map is missing, has no entry under the key, or holds a
                // value of another type, because the cast uses as.
                IDiffElement member = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SegmentCollection", out member);
                }
                return member as DiffList<OdxElementDiff>;
            }
            set
            {
                // Replaces the entry under the same key the getter reads, so a stored null comes
                // back as null.
                mProperties["SegmentCollection"] = value;
            }
        }
        public VSegmentCollection Left
        {
            get
            {
                // The as cast yields null when the base field holds no segment collection.
                return mLeft as VSegmentCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public VSegmentCollection Right
        {
            get
            {
                return mRight as VSegmentCollection;
            }
            set
            {
                mRight = value;
            }
        }
        public SegmentCollectionDiff(VSegmentCollection left, VSegmentCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The list size comes from the longer side: left 3 and right 5 give 5, left null and
            // right 4 give 4, and both null give 0.
            int max = 0;
            if (left != null)
            {
                if (right != null)
                {
                    max = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    max = left.Count();
                }
            }
            else if (right != null)
            {
                max = right.Count();
            }
            mProperties["SegmentCollection"] = new DiffList<OdxElementDiff>(max);
        }
        public SegmentCollectionDiff(VSegmentCollection left, VSegmentCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Chains to the main constructor, so an instance made this way still gets an empty list of
        /// size 0 under the key.
        /// </summary>
        private SegmentCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSegmentCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result visits the right collection; any other result, Unknown
            // included, visits the left one, which is null if none was given.
            if (Result == Vector.DiffModel220.DiffResult.Added)
            {
                visitor.VisitSegmentCollection(Right);
                return; 
            }
            visitor.VisitSegmentCollection(Left);
        }
    }
}
