/*
 * Holds the left and right info component link with their DiffResult, casts them back to
 * VInfoComponentLink on read, and directs itself or one side to the matching visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for info component link
    /// </summary>
    public class InfoComponentLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast gives null for any other type stored in mLeft.
        /// </summary>
        public new VInfoComponentLink Left
        {
            get { return mLeft as VInfoComponentLink; }
            set { mLeft = value; }
        }

        public new VInfoComponentLink Right
        {
            get { return mRight as VInfoComponentLink; }
            set { mRight = value; }
        }

        public InfoComponentLinkDiff(VInfoComponentLink left, VInfoComponentLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public InfoComponentLinkDiff(VInfoComponentLink left, VInfoComponentLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private, and builds a diff with no sides and an Unknown result.
        /// </summary>
        private InfoComponentLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInfoComponentLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right, and any other result selects Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitInfoComponentLink(Right);
            }
            else
            {
                visitor.VisitInfoComponentLink(Left);
            }
        }
    }
}
