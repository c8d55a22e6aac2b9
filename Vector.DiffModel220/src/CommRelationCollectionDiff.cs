/*
 * Records how two comm-relation collections, a left and a right one, compare. The constructor
 * passes both sides and a result to the base class. It then stores an empty DiffList under
 * "CommRelationCollection", sized from the larger side, and the CommRelation property reads and
 * replaces that entry. Two Accept overloads pass either this diff or one side's collection to a
 * visitor.
 */
using System;
using System.Linq;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class CommRelationCollectionDiff : OdxElementDiff,
        ICommRelationsSnrefToTablerowChoiceDiff, IDiffElement
    {
        /// <summary>
        /// Returns null if the properties map is null, the key is missing, or the stored element is
        /// not a DiffList&lt;OdxElementDiff&gt;.
        /// </summary>
        public DiffList<OdxElementDiff> CommRelation
        {
            get
            {
                IDiffElement element = null;

                if (mProperties != null)
                {
                    mProperties.TryGetValue("CommRelationCollection", out element);
                }

                return element as DiffList<OdxElementDiff>;
            }
            set
            {
                mProperties["CommRelationCollection"] = value;
            }
        }

        public VCommRelationCollection Left
        {
            get { return mLeft as VCommRelationCollection; }
            set { mLeft = value; }
        }

        public VCommRelationCollection Right
        {
            get { return mRight as VCommRelationCollection; }
            set { mRight = value; }
        }

        public CommRelationCollectionDiff(VCommRelationCollection left, VCommRelationCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Capacity is the larger count, or the only present side's count. With a left of 3 and
            // a right of 5 it is 5, and with both sides null it stays 0.
            int capacity = 0;

            if (left != null)
            {
                if (right != null)
                {
                    capacity = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    capacity = left.Count();
                }
            }
            else if (right != null)
            {
                capacity = right.Count();
            }

            mProperties["CommRelationCollection"] =
                new DiffList<OdxElementDiff>(capacity);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCommRelationCollection(this);
        }

        /// <summary>
        /// Only an Added result visits the right collection. Every other result, Unknown included,
        /// visits the left one, which can be null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitCommRelationCollection(Right);
            }
            else
            {
                visitor.VisitCommRelationCollection(Left);
            }
        }

        public CommRelationCollectionDiff(VCommRelationCollection left, VCommRelationCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CommRelationCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// These four members answer the choice interface as its comm-relations branch, so the
        /// table-row queries return false and null.
        /// </summary>
        public bool IsCommRelations()
        {
            return true;
        }

        public CommRelationCollectionDiff GetAsCommRelations()
        {
            return this;
        }

        public bool IsSnrefToTablerow()
        {
            return false;
        }

        public SnrefToTablerowDiff GetAsSnrefToTablerow()
        {
            return null;
        }
    }
}
