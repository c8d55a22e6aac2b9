/*
 * Holds the left and right ident if link together with a DiffResult, and sends either this diff or
 * one of the two links to the visitor that asks for it.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ident if link
    /// </summary>
    public class IdentIfLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast returns null for any mLeft value of another type.
        /// </summary>
        public new VIdentIfLink Left
        {
            get { return mLeft as VIdentIfLink; }
            set { mLeft = value; }
        }

        public new VIdentIfLink Right
        {
            get { return mRight as VIdentIfLink; }
            set { mRight = value; }
        }

        public IdentIfLinkDiff(VIdentIfLink left, VIdentIfLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public IdentIfLinkDiff(VIdentIfLink left, VIdentIfLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private, and sets both sides to null with an Unknown result.
        /// </summary>
        private IdentIfLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitIdentIfLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result visits Right, and any other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitIdentIfLink(Right);
            }
            else
            {
                visitor.VisitIdentIfLink(Left);
            }
        }
    }
}
