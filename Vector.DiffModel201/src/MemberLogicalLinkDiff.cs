/*
 * Concrete logical link diff for member logical links. It narrows Left and Right again to
 * VMemberLogicalLink, and it supplies the Accept overloads that LogicalLinkDiff leaves out.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for member logical link
    /// </summary>
    public class MemberLogicalLinkDiff : LogicalLinkDiff, IDiffElement
    {
        /// <summary>
        /// This shadows LogicalLinkDiff.Left, and the as-cast returns null unless mLeft is a
        /// VMemberLogicalLink.
        /// </summary>
        public new VMemberLogicalLink Left
        {
            get { return mLeft as VMemberLogicalLink; }
            set { mLeft = value; }
        }

        public new VMemberLogicalLink Right
        {
            get { return mRight as VMemberLogicalLink; }
            set { mRight = value; }
        }

        public MemberLogicalLinkDiff(VMemberLogicalLink left, VMemberLogicalLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The result defaults to DiffResult.Unknown.
        /// </summary>
        public MemberLogicalLinkDiff(VMemberLogicalLink left, VMemberLogicalLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private MemberLogicalLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMemberLogicalLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right, and all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitMemberLogicalLink(Right);
            }
            else
            {
                visitor.VisitMemberLogicalLink(Left);
            }
        }
    }
}
