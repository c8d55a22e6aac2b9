/*
 * Pairs a left and a right sw variable with their DiffResult as a qualified diff. The typed Left
 * and Right properties read the base fields as VSwVariable. Accept sends this diff to a diff-model
 * visitor, or sends an element visitor the single variable that the result selects.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for sw variable
    /// </summary>
    public class SwVariableDiff : QualifiedDiff, IDiffElement
    {
        public new VSwVariable Left
        {
            get { return mLeft as VSwVariable; }
            set { mLeft = value; }
        }

        public new VSwVariable Right
        {
            get { return mRight as VSwVariable; }
            set { mRight = value; }
        }

        public SwVariableDiff(VSwVariable left, VSwVariable right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SwVariableDiff(VSwVariable left, VSwVariable right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SwVariableDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSwVariable(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added shows the right variable; every other result, Unknown included, shows the
            // left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSwVariable(Right);
            }
            else
            {
                visitor.VisitSwVariable(Left);
            }
        }
    }
}
