/*
 * Records the comparison of two VDetermineNumberOfItems elements with a DiffResult. The diff goes
 * to diff-model visitors, and the left or right element goes to element visitors.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for determine number of items
    /// </summary>
    public class DetermineNumberOfItemsDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast returns null when mLeft holds anything other than a VDetermineNumberOfItems.
        /// </summary>
        public new VDetermineNumberOfItems Left
        {
            get { return mLeft as VDetermineNumberOfItems; }
            set { mLeft = value; }
        }

        public new VDetermineNumberOfItems Right
        {
            get { return mRight as VDetermineNumberOfItems; }
            set { mRight = value; }
        }

        public DetermineNumberOfItemsDiff(VDetermineNumberOfItems left, VDetermineNumberOfItems right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown by chaining to the full constructor.
        /// </summary>
        public DetermineNumberOfItemsDiff(VDetermineNumberOfItems left, VDetermineNumberOfItems right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DetermineNumberOfItemsDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDetermineNumberOfItems(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added results take the element from Right, the only side present; every other result
            // takes it from Left, so an Unknown diff with a null Left passes null to the visitor.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDetermineNumberOfItems(Right);
            }
            else
            {
                visitor.VisitDetermineNumberOfItems(Left);
            }
        }
    }
}
