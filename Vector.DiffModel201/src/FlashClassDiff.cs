/*
 * Wraps a compared pair of flash classes and their DiffResult, offering typed access to both sides
 * and dispatch to two kinds of visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for flash class
    /// </summary>
    public class FlashClassDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Hides the inherited Left with new, so a caller holding a QualifiedDiff reference gets
        /// the base property rather than this typed one; an mLeft of another type reads as null.
        /// </summary>
        public new VFlashClass Left
        {
            get { return mLeft as VFlashClass; }
            set { mLeft = value; }
        }

        public new VFlashClass Right
        {
            get { return mRight as VFlashClass; }
            set { mRight = value; }
        }

        public FlashClassDiff(VFlashClass left, VFlashClass right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FlashClassDiff(VFlashClass left, VFlashClass right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Parameterless constructor, chained to null sides and an Unknown result.
        /// </summary>
        private FlashClassDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFlashClass(this);
        }

        /// <summary>
        /// Right is visited only for Added; all other results visit Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFlashClass(Right);
            }
            else
            {
                visitor.VisitFlashClass(Left);
            }
        }
    }
}
