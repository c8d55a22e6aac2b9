/*
 * Holds the left and right VVariableGroup of a comparison and its DiffResult on the QualifiedDiff
 * base. It forwards itself to a diff-model visitor, or the side picked by the result to an element
 * visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Differences between two variable groups (VARIABLE-GROUP).
    /// </summary>
    public class VariableGroupDiff : QualifiedDiff, IDiffElement
    {
        public new VVariableGroup Left
        {
            // The as cast over mLeft gives null for a missing or differently typed left side.
            get { return mLeft as VVariableGroup; }
            set { mLeft = value; }
        }

        public new VVariableGroup Right
        {
            get { return mRight as VVariableGroup; }
            set { mRight = value; }
        }

        public VariableGroupDiff(VVariableGroup left, VVariableGroup right, DiffResult result)
            : base(left, right, result)
        { }

        public VariableGroupDiff(VVariableGroup left, VVariableGroup right)
            : this(left, right, DiffResult.Unknown)
        { }

        private VariableGroupDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVariableGroup(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added goes to Right; any other result goes to Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVariableGroup(Right);
            }
            else
            {
                visitor.VisitVariableGroup(Left);
            }
        }
    }
}
