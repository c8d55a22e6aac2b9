/*
 * Holds a left and a right VCase with a DiffResult on top of QualifiedDiff. It routes this diff to
 * the diff visitor, and routes Right (for Added) or Left to the element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for case
    /// </summary>
    public class CaseDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Reads the inherited mLeft via an as cast, so another type reads as null.
        /// </summary>
        public new VCase Left
        {
            get { return mLeft as VCase; }
            set { mLeft = value; }
        }

        public new VCase Right
        {
            get { return mRight as VCase; }
            set { mRight = value; }
        }

        public CaseDiff(VCase left, VCase right, DiffResult result)
            : base(left, right, result)
        {
        }

        public CaseDiff(VCase left, VCase right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Reachable only from within the class; no sides, Unknown result.
        /// </summary>
        private CaseDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCase(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result selects Right.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCase(Right);
            }
            else
            {
                visitor.VisitCase(Left);
            }
        }
    }
}
