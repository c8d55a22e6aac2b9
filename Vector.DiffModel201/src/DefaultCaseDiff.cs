/*
 * Diffs two VDefaultCase elements on a QualifiedDiff base; both visitor kinds end in a
 * VisitDefaultCase call.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for default case
    /// </summary>
    public class DefaultCaseDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast makes this null when mLeft is unset or of another type.
        /// </summary>
        public new VDefaultCase Left
        {
            get { return mLeft as VDefaultCase; }
            set { mLeft = value; }
        }

        public new VDefaultCase Right
        {
            get { return mRight as VDefaultCase; }
            set { mRight = value; }
        }

        public DefaultCaseDiff(VDefaultCase left, VDefaultCase right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DefaultCaseDiff(VDefaultCase left, VDefaultCase right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// With no arguments, both sides are null and the result is Unknown.
        /// </summary>
        private DefaultCaseDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDefaultCase(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added default case exists only on the right, so Right is visited; all other
            // results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDefaultCase(Right);
            }
            else
            {
                visitor.VisitDefaultCase(Left);
            }
        }
    }
}
