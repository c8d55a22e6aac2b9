/*
 * Holds a left and a right VVariableGroupLink with a DiffResult and forwards visitors. The
 * diff-model visitor gets the diff itself, and the element visitor gets the right link when the
 * result is Added and the left link in all other cases.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for variable group link
    /// </summary>
    public class VariableGroupLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Typed view over mLeft that hides the base Left. The as cast gives null when mLeft is
        /// null or is not a VVariableGroupLink.
        /// </summary>
        public new VVariableGroupLink Left
        {
            get { return mLeft as VVariableGroupLink; }
            set { mLeft = value; }
        }

        public new VVariableGroupLink Right
        {
            get { return mRight as VVariableGroupLink; }
            set { mRight = value; }
        }

        public VariableGroupLinkDiff(VVariableGroupLink left, VVariableGroupLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown. Other results require the three-argument
        /// constructor.
        /// </summary>
        public VariableGroupLinkDiff(VVariableGroupLink left, VVariableGroupLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private VariableGroupLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVariableGroupLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added means only the right link is present, so Right is visited. Every other result,
            // Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVariableGroupLink(Right);
            }
            else
            {
                visitor.VisitVariableGroupLink(Left);
            }
        }
    }
}
