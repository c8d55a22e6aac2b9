/*
 * Holds a left and a right session for comparison, deriving from QualifiedDiff. Left and Right
 * retype the base fields to VSession. Accept either hands this diff to a diff-model visitor or
 * hands the right session, for Added, or the left session otherwise, to an element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for session
    /// </summary>
    public class SessionDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The "as" cast yields null for a non-VSession value in mLeft; writes go to the shared
        /// base field.
        /// </summary>
        public new VSession Left
        {
            get { return mLeft as VSession; }
            set { mLeft = value; }
        }

        public new VSession Right
        {
            get { return mRight as VSession; }
            set { mRight = value; }
        }

        public SessionDiff(VSession left, VSession right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SessionDiff(VSession left, VSession right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SessionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSession(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Any result other than Added, Unknown included, passes Left, which may be null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSession(Right);
            }
            else
            {
                visitor.VisitSession(Left);
            }
        }
    }
}
