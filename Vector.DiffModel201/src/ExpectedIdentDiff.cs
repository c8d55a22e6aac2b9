/*
 * Typed diff node for a pair of VExpectedIdent elements, built on QualifiedDiff, that also fills
 * the expected ident branch of IIdentIfDiff. Holders of that interface call IsExpectedIdent or
 * IsOwnIdent and then the matching GetAs method. For this class the expected ident answers are
 * true and this, and the own ident answers are false and null.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for expected ident
    /// </summary>
    public class ExpectedIdentDiff : QualifiedDiff, IIdentIfDiff, IDiffElement
    {
        /// <summary>
        /// Reads the base field with as, so a value of another type comes back as null.
        /// </summary>
        public new VExpectedIdent Left
        {
            get { return mLeft as VExpectedIdent; }
            set { mLeft = value; }
        }

        public new VExpectedIdent Right
        {
            get { return mRight as VExpectedIdent; }
            set { mRight = value; }
        }

        public ExpectedIdentDiff(VExpectedIdent left, VExpectedIdent right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ExpectedIdentDiff(VExpectedIdent left, VExpectedIdent right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ExpectedIdentDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitExpectedIdent(this);
        }

        /// <summary>
        /// Only Added selects Right; every other result, Unknown included, selects Left, which can
        /// be null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitExpectedIdent(Right);
            }
            else
            {
                visitor.VisitExpectedIdent(Left);
            }
        }

        /// <summary>
        /// Always true, to match GetAsExpectedIdent, which returns this same diff.
        /// </summary>
        public bool IsExpectedIdent()
        {
            return true;
        }

        public ExpectedIdentDiff GetAsExpectedIdent()
        {
            return this;
        }

        /// <summary>
        /// Always false for this class, so GetAsOwnIdent returns null and callers should check
        /// before use.
        /// </summary>
        public bool IsOwnIdent()
        {
            return false;
        }

        public OwnIdentDiff GetAsOwnIdent()
        {
            return null;
        }
    }
}
