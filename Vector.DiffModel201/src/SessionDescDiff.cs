/*
 * Holds a left and a right session desc for comparison and derives from QualifiedDiff. Left and
 * Right narrow the shared base fields to VSessionDesc. Accept sends this diff to a diff-model
 * visitor, or sends to an element visitor the right element for Added and the left one otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for session desc
    /// </summary>
    public class SessionDescDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Returns null via the "as" cast when mLeft is not a VSessionDesc; the setter stores into
        /// the same base field.
        /// </summary>
        public new VSessionDesc Left
        {
            get { return mLeft as VSessionDesc; }
            set { mLeft = value; }
        }

        public new VSessionDesc Right
        {
            get { return mRight as VSessionDesc; }
            set { mRight = value; }
        }

        public SessionDescDiff(VSessionDesc left, VSessionDesc right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SessionDescDiff(VSessionDesc left, VSessionDesc right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SessionDescDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSessionDesc(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added takes Right; Unknown, the default from the shorter constructors, takes
            // Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSessionDesc(Right);
            }
            else
            {
                visitor.VisitSessionDesc(Left);
            }
        }
    }
}
