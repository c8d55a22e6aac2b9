/*
 * Keeps the left and right VDataformat of one comparison with a DiffResult, sending visitors
 * either this diff or one side.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for dataformat
    /// </summary>
    public class DataformatDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Returns null unless mLeft holds a VDataformat.
        /// </summary>
        public new VDataformat Left
        {
            get { return mLeft as VDataformat; }
            set { mLeft = value; }
        }

        public new VDataformat Right
        {
            get { return mRight as VDataformat; }
            set { mRight = value; }
        }

        public DataformatDiff(VDataformat left, VDataformat right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Starts the result as DiffResult.Unknown.
        /// </summary>
        public DataformatDiff(VDataformat left, VDataformat right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DataformatDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDataformat(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added diffs visit the right dataformat; every other result visits the left one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDataformat(Right);
            }
            else
            {
                visitor.VisitDataformat(Left);
            }
        }
    }
}
