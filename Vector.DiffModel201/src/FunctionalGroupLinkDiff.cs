/*
 * Records how two functional group links compare, keeping both in the base diff fields behind
 * typed properties and forwarding the diff or one link to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for functional group link
    /// </summary>
    public class FunctionalGroupLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Reads back through an as cast, returning null if mLeft is unset or is some other type;
        /// Right does likewise with mRight.
        /// </summary>
        public new VFunctionalGroupLink Left
        {
            get { return mLeft as VFunctionalGroupLink; }
            set { mLeft = value; }
        }

        public new VFunctionalGroupLink Right
        {
            get { return mRight as VFunctionalGroupLink; }
            set { mRight = value; }
        }

        public FunctionalGroupLinkDiff(VFunctionalGroupLink left, VFunctionalGroupLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FunctionalGroupLinkDiff(VFunctionalGroupLink left, VFunctionalGroupLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains to null left and right and DiffResult.Unknown.
        /// </summary>
        private FunctionalGroupLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The whole diff goes to the model visitor, so it sees both sides and the result.
            visitor.VisitFunctionalGroupLink(this);
        }

        /// <summary>
        /// Only Added chooses Right; the rest choose Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFunctionalGroupLink(Right);
            }
            else
            {
                visitor.VisitFunctionalGroupLink(Left);
            }
        }
    }
}
