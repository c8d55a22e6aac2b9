/*
 * Stores a pair of compared flash elements with their result and forwards them to visitors, either
 * as a whole diff or as the single side chosen by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for flash
    /// </summary>
    public class FlashDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Reads mLeft through an as cast, so an unset or differently typed value gives null; Right
        /// mirrors this on mRight.
        /// </summary>
        public new VFlash Left
        {
            get { return mLeft as VFlash; }
            set { mLeft = value; }
        }

        public new VFlash Right
        {
            get { return mRight as VFlash; }
            set { mRight = value; }
        }

        public FlashDiff(VFlash left, VFlash right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FlashDiff(VFlash left, VFlash right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Gives null on both sides and DiffResult.Unknown.
        /// </summary>
        private FlashDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFlash(this);
        }

        /// <summary>
        /// Added selects Right; each other result selects Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFlash(Right);
            }
            else
            {
                visitor.VisitFlash(Left);
            }
        }
    }
}
