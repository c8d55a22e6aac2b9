/*
 * Describes the difference between two session description collections as a diff node. The
 * constructor passes the two sides and the comparison result to the base class. It then puts an
 * empty list for per-item diffs into the property map, sized for the larger side. The SessionDesc
 * property exposes that list under the same key. The Left and Right properties cast the stored
 * sides back to the collection type. The Accept overloads let a visitor handle either this node or
 * one source collection.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class SessionDescCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> SessionDesc
        {
            get
            {
                // Stays null when the map is absent or lacks the key; the as cast also gives null
                // for an entry of another type.
                IDiffElement member = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SessionDescCollection", out member);
                }
                return member as DiffList<OdxElementDiff>;
            }
            set
            {
                // Setting the property swaps out the list that the constructor placed under this
                // key.
                mProperties["SessionDescCollection"] = value;
            }
        }
        public VSessionDescCollection Left
        {
            get
            {
                // An as cast, so a left side of any other type reads back as null.
                return mLeft as VSessionDescCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public VSessionDescCollection Right
        {
            get
            {
                return mRight as VSessionDescCollection;
            }
            set
            {
                mRight = value;
            }
        }
        public SessionDescCollectionDiff(VSessionDescCollection left, VSessionDescCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Takes the larger count when both sides exist and the single count when one is null;
            // for example left 4 and right 4 give 4, and both null give 0.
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
            mProperties["SessionDescCollection"] = new DiffList<OdxElementDiff>(max);
        }
        public SessionDescCollectionDiff(VSessionDescCollection left, VSessionDescCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Both sides null and an Unknown result flow through the main constructor, so the list is
        /// created with size 0.
        /// </summary>
        private SessionDescCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSessionDescCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added results visit the right collection and return early; all other results fall
            // through to the left collection.
            if (Result == Vector.DiffModel220.DiffResult.Added)
            {
                visitor.VisitSessionDescCollection(Right);
                return; 
            }
            visitor.VisitSessionDescCollection(Left);
        }
    }
}
