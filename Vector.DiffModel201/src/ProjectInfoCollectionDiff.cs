/*
 * Captures the comparison of two VProjectInfoCollection instances as an OdxElementDiff. When
 * built, it hands both collections and the result to the base class. It then registers a DiffList
 * in mProperties under "ProjectInfoCollection", sized to the longer of the collections given.
 * ProjectInfo reads and replaces that entry, and Left and Right recast the base fields to
 * VProjectInfoCollection. The Accept overloads dispatch either this diff or the collection on the
 * side that exists.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff class for the comparison of VProjectInfoCollection instances
    /// </summary>
    public class ProjectInfoCollectionDiff : OdxElementDiff
    {
        /// <summary>
        /// Traced example: left with 4 items and right null skips the first branch and sets
        /// maxElements to 4; both null leave it at 0.
        /// </summary>
        public ProjectInfoCollectionDiff(VProjectInfoCollection left, VProjectInfoCollection right,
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

            mProperties["ProjectInfoCollection"] = new DiffList<OdxElementDiff>(maxElements);
        }

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public ProjectInfoCollectionDiff(VProjectInfoCollection left, VProjectInfoCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Reaches the main constructor with two nulls, giving an Unknown result and an empty-sized
        /// list.
        /// </summary>
        private ProjectInfoCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public DiffList<OdxElementDiff> ProjectInfo
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ProjectInfoCollection", out value);
                }
                // Null comes back if mProperties is null, the key is missing, or the stored
                // element is not a DiffList<OdxElementDiff>.
                return value as DiffList<OdxElementDiff>;
            }
            set { mProperties["ProjectInfoCollection"] = value; }
        }

        public new VProjectInfoCollection Left
        {
            get { return mLeft as VProjectInfoCollection; }
            set { mLeft = value; }
        }

        public new VProjectInfoCollection Right
        {
            get { return mRight as VProjectInfoCollection; }
            set { mRight = value; }
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProjectInfoCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff has only a right side, so Right goes to the element visitor; any other
            // result sends Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitProjectInfoCollection(Right);
            }
            else
            {
                visitor.VisitProjectInfoCollection(Left);
            }
        }
    }
}
