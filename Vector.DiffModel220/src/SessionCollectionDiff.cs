/*
 * Records how two session collections differ, keeping the left and right sides in the base fields
 * and a list of per-session diffs in the property map. The constructor creates that list, sized
 * for the longer of the two collections, before any entries are compared. The Session property
 * then reads and replaces the list under the same key. Visitors reach either this node or one of
 * the original collections through the Accept overloads.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class SessionCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> Session
        {
            get
            {
                // A missing map or key, or a value that is not a DiffList of OdxElementDiff, makes
                // the getter return null instead of throwing.
                IDiffElement member = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SessionCollection", out member);
                }
                return member as DiffList<OdxElementDiff>;
            }
            set
            {
                // Writes under the key the constructor filled, replacing the list it created.
                mProperties["SessionCollection"] = value;
            }
        }
        public VSessionCollection Left
        {
            get
            {
                // Gives null if the stored left side is not a session collection.
                return mLeft as VSessionCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public VSessionCollection Right
        {
            get
            {
                return mRight as VSessionCollection;
            }
            set
            {
                mRight = value;
            }
        }
        public SessionCollectionDiff(VSessionCollection left, VSessionCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Sizes the list for the longer side: left 2 and right 7 give 7, left 6 and right null
            // give 6, and two null sides give 0.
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
            mProperties["SessionCollection"] = new DiffList<OdxElementDiff>(max);
        }
        public SessionCollectionDiff(VSessionCollection left, VSessionCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Reuses the main constructor with no sides and an Unknown result, which leaves an empty
        /// list in the map.
        /// </summary>
        private SessionCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSessionCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added session collection exists only on the right, so that side is visited; every
            // other result visits the left side.
            if (Result == Vector.DiffModel220.DiffResult.Added)
            {
                visitor.VisitSessionCollection(Right);
                return; 
            }
            visitor.VisitSessionCollection(Left);
        }
    }
}
