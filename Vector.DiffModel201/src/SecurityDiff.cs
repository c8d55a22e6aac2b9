/*
 * Holds a left and a right security for comparison, with Result set to Unknown by the two-argument
 * and private constructors. Left and Right narrow the shared base fields to VSecurity. Accept
 * either passes this diff to a diff-model visitor or passes one compared element to an element
 * visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for security
    /// </summary>
    public class SecurityDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The "as" cast yields null when mLeft holds another type; setting it changes the base
        /// field as well.
        /// </summary>
        public new VSecurity Left
        {
            get { return mLeft as VSecurity; }
            set { mLeft = value; }
        }

        public new VSecurity Right
        {
            get { return mRight as VSecurity; }
            set { mRight = value; }
        }

        public SecurityDiff(VSecurity left, VSecurity right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SecurityDiff(VSecurity left, VSecurity right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SecurityDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSecurity(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added passes Right; Removed, Unknown and any other result pass Left, which may be
            // null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSecurity(Right);
            }
            else
            {
                visitor.VisitSecurity(Left);
            }
        }
    }
}
