/*
 * Describes the difference between two VProjectIdentCollection instances as a node of the diff
 * model on top of OdxElementDiff. The base constructor keeps the two sides and the result. This
 * constructor then stores one DiffList under "ProjectIdentCollection" in mProperties, sized by the
 * larger collection, for per-item diffs. ProjectIdent exposes that list, Left and Right give typed
 * views of the base fields, and Accept lets either kind of visitor walk this node.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff class for the comparison of VProjectIdentCollection instances
    /// </summary>
    public class ProjectIdentCollectionDiff : OdxElementDiff
    {
        /// <summary>
        /// Count() is the LINQ enumeration count; with left null and a right of 6 items,
        /// maxElements is 6.
        /// </summary>
        public ProjectIdentCollectionDiff(VProjectIdentCollection left, VProjectIdentCollection right,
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

            // The ProjectIdent getter and setter use this same key, so both must change together.
            mProperties["ProjectIdentCollection"] = new DiffList<OdxElementDiff>(maxElements);
        }

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public ProjectIdentCollectionDiff(VProjectIdentCollection left, VProjectIdentCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ProjectIdentCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public DiffList<OdxElementDiff> ProjectIdent
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ProjectIdentCollection", out value);
                }
                return value as DiffList<OdxElementDiff>;
            }
            // Replaces the entry created in the constructor; assigning null stores null, after
            // which the getter returns null.
            set { mProperties["ProjectIdentCollection"] = value; }
        }

        public new VProjectIdentCollection Left
        {
            get { return mLeft as VProjectIdentCollection; }
            set { mLeft = value; }
        }

        public new VProjectIdentCollection Right
        {
            get { return mRight as VProjectIdentCollection; }
            set { mRight = value; }
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The diff visitor receives this diff object itself, not either source collection.
            visitor.VisitProjectIdentCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added diff visits Right, since the left side does not exist then; Deleted,
            // Unknown and all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitProjectIdentCollection(Right);
            }
            else
            {
                visitor.VisitProjectIdentCollection(Left);
            }
        }
    }
}
