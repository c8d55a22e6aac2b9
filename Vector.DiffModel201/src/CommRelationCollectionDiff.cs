/*
 * Holds the comparison of a left and a right communication relation collection as an
 * OdxElementDiff node. Construction puts a DiffList into the inherited property map under
 * "CommRelationCollection", sized from the larger collection, and the CommRelation property reads
 * or replaces that entry. Left and Right cast the stored mLeft and mRight back to the collection
 * type. One Accept overload hands this diff to a diff-model visitor, while the other hands one of
 * the compared collections to an element visitor depending on Result.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class CommRelationCollectionDiff : OdxElementDiff
    {
        #region Properties

        public DiffList<OdxElementDiff> CommRelation
        {
            get
            {
                IDiffElement lElement = null;
                // If mProperties is null the lookup is skipped and lElement stays null, so callers
                // get null rather than an exception; a stored entry of another type is also
                // returned as null by the cast.
                mProperties?.TryGetValue("CommRelationCollection", out lElement);
                return lElement as DiffList<OdxElementDiff>;
            }
            set
            {
                mProperties["CommRelationCollection"] = value;
            }
        }

        #endregion

        #region Left and right

        public Vector.ODXToolset.ODX201Model.VCommRelationCollection Left
        {
            get
            {
                return mLeft as VCommRelationCollection;
            }
            set
            {
                // Assigning a new left collection only changes mLeft, so the list built in the
                // constructor keeps the length computed from the original arguments.
                mLeft = value;
            }
        }

        public Vector.ODXToolset.ODX201Model.VCommRelationCollection Right
        {
            get
            {
                return mRight as VCommRelationCollection;
            }
            set
            {
                mRight = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CommRelationCollectionDiff(Vector.ODXToolset.ODX201Model.VCommRelationCollection left,
                                         Vector.ODXToolset.ODX201Model.VCommRelationCollection right,
                                         DiffResult result)
            : base(left, right, result)
        {
            int listLength = 0;
            if ((left != null) && (right != null))
            {
                // LINQ Count is taken on each side and the maximum is kept, so 4 left and 2 right
                // relations give a list length of 4.
                listLength = Math.Max(left.Count(), right.Count());
            }
            else if (left != null)
            {
                listLength = left.Count();
            }
            else if (right != null)
            {
                listLength = right.Count();
            }
            mProperties["CommRelationCollection"] = new DiffList<OdxElementDiff>(listLength);
        }

        #endregion

        #region Visitor

        /// <summary>
        /// Accept function of the visitor
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCommRelationCollection(this);
        }
        /// <summary>
        /// Accept function of the visitor
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result selects Right; all others pass Left to the element visitor.
            if (Result == (DiffResult.Added))
            {
                visitor.VisitCommRelationCollection(Right);
            }
            else
            {
                visitor.VisitCommRelationCollection(Left);
            }
        }

        #endregion
        #region Further constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CommRelationCollectionDiff(Vector.ODXToolset.ODX201Model.VCommRelationCollection left,
                                               Vector.ODXToolset.ODX201Model.VCommRelationCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        private CommRelationCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        #endregion
    }
}
