/*
 * Wraps a left and a right VUnitLink with a DiffResult. Accept hands the diff itself to the
 * diff-model visitor, or hands the side holding the content to the element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for unit link
    /// </summary>
    public class UnitLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The new modifier hides the base Left, so this typed view applies only through a
        /// UnitLinkDiff reference. The as cast gives null if mLeft holds another type.
        /// </summary>
        public new VUnitLink Left
        {
            get { return mLeft as VUnitLink; }
            set { mLeft = value; }
        }

        public new VUnitLink Right
        {
            get { return mRight as VUnitLink; }
            set { mRight = value; }
        }

        public UnitLinkDiff(VUnitLink left, VUnitLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public UnitLinkDiff(VUnitLink left, VUnitLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private UnitLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitUnitLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added picks Right. Every other result, Unknown included, visits Left, which is
            // null if the diff was built with a null left side.
            if (Result == DiffResult.Added)
            {
                visitor.VisitUnitLink(Right);
            }
            else
            {
                visitor.VisitUnitLink(Left);
            }
        }
    }
}
