/*
 * Compares a left and a right session link, with Result defaulting to Unknown through the
 * two-argument and private constructors. Left and Right retype the shared base fields to
 * VSessionLink. Accept routes a diff-model visitor to this object, and routes an element visitor
 * to one compared element chosen by Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for session link
    /// </summary>
    public class SessionLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Reads mLeft through "as", so a value of another type reads as null; the setter writes
        /// the same field.
        /// </summary>
        public new VSessionLink Left
        {
            get { return mLeft as VSessionLink; }
            set { mLeft = value; }
        }

        public new VSessionLink Right
        {
            get { return mRight as VSessionLink; }
            set { mRight = value; }
        }

        public SessionLinkDiff(VSessionLink left, VSessionLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SessionLinkDiff(VSessionLink left, VSessionLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SessionLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSessionLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; every other result selects Left, even when it is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSessionLink(Right);
            }
            else
            {
                visitor.VisitSessionLink(Left);
            }
        }
    }
}
