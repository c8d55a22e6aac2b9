/*
 * Pairs the left and right not inherited variable of a comparison with its DiffResult. This diff
 * goes to the diff-model visitor; the element visitor receives Right for an Added result and Left
 * otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for not inherited variable
    /// </summary>
    public class NotInheritedVariableDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Typed view of mLeft; the setter writes the shared field, and a value of another type
        /// reads back as null.
        /// </summary>
        public new VNotInheritedVariable Left
        {
            get { return mLeft as VNotInheritedVariable; }
            set { mLeft = value; }
        }

        public new VNotInheritedVariable Right
        {
            get { return mRight as VNotInheritedVariable; }
            set { mRight = value; }
        }

        public NotInheritedVariableDiff(VNotInheritedVariable left, VNotInheritedVariable right, DiffResult result)
            : base(left, right, result)
        {
        }

        public NotInheritedVariableDiff(VNotInheritedVariable left, VNotInheritedVariable right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private NotInheritedVariableDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedVariable(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; any other result, Unknown included, passes Left, which is null
            // if only a right side was given.
            if (Result == DiffResult.Added)
            {
                visitor.VisitNotInheritedVariable(Right);
            }
            else
            {
                visitor.VisitNotInheritedVariable(Left);
            }
        }
    }
}
