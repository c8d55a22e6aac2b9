/*
 * Compares a left and a right security method, with Result defaulting to Unknown through the
 * shorter constructors. Left and Right retype the shared base fields to VSecurityMethod. Accept
 * routes a diff-model visitor to this object, and routes an element visitor to the right element
 * for Added or to the left one otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for security method
    /// </summary>
    public class SecurityMethodDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Returns mLeft through an "as" cast, so a stored value of another type reads as null.
        /// </summary>
        public new VSecurityMethod Left
        {
            get { return mLeft as VSecurityMethod; }
            set { mLeft = value; }
        }

        public new VSecurityMethod Right
        {
            get { return mRight as VSecurityMethod; }
            set { mRight = value; }
        }

        public SecurityMethodDiff(VSecurityMethod left, VSecurityMethod right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SecurityMethodDiff(VSecurityMethod left, VSecurityMethod right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SecurityMethodDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSecurityMethod(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result selects Right; every other value of Result, Unknown included,
            // selects Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSecurityMethod(Right);
            }
            else
            {
                visitor.VisitSecurityMethod(Left);
            }
        }
    }
}
