/*
 * Holds the diff of a left and right own ident, typed as VOwnIdent over the base fields, together
 * with a DiffResult. In the ident if choice it answers as the own ident branch: IsOwnIdent is true
 * and GetAsOwnIdent returns this. The expected ident branch gives false and null. Accept routes
 * the diff or one compared ident to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for own ident
    /// </summary>
    public class OwnIdentDiff : QualifiedDiff, IIdentIfDiff, IDiffElement
    {
        public new VOwnIdent Left
        {
            get { return mLeft as VOwnIdent; }
            set { mLeft = value; }
        }

        public new VOwnIdent Right
        {
            get { return mRight as VOwnIdent; }
            set { mRight = value; }
        }

        public OwnIdentDiff(VOwnIdent left, VOwnIdent right, DiffResult result)
            : base(left, right, result)
        {
        }

        public OwnIdentDiff(VOwnIdent left, VOwnIdent right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private OwnIdentDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitOwnIdent(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Visits Right only for Added results, otherwise Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitOwnIdent(Right);
            }
            else
            {
                visitor.VisitOwnIdent(Left);
            }
        }

        public bool IsExpectedIdent()
        {
            return false;
        }

        /// <summary>
        /// Null because this diff is never an expected ident diff.
        /// </summary>
        public ExpectedIdentDiff GetAsExpectedIdent()
        {
            return null;
        }

        public bool IsOwnIdent()
        {
            return true;
        }

        public OwnIdentDiff GetAsOwnIdent()
        {
            // Lets a caller that tested IsOwnIdent take a typed view without a cast.
            return this;
        }
    }
}
