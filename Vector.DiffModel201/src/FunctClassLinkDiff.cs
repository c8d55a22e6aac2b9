/*
 * Pairs two funct class links with a DiffResult, stores them in the base fields behind typed
 * properties, and passes the pair or one link to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for funct class link
    /// </summary>
    public class FunctClassLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The setter accepts null; the getter returns null when mLeft is unset or is not a
        /// VFunctClassLink.
        /// </summary>
        public new VFunctClassLink Left
        {
            get { return mLeft as VFunctClassLink; }
            set { mLeft = value; }
        }

        public new VFunctClassLink Right
        {
            get { return mRight as VFunctClassLink; }
            set { mRight = value; }
        }

        public FunctClassLinkDiff(VFunctClassLink left, VFunctClassLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FunctClassLinkDiff(VFunctClassLink left, VFunctClassLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Creates a diff with null sides and an Unknown result.
        /// </summary>
        private FunctClassLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctClassLink(this);
        }

        /// <summary>
        /// Added sends Right to the visitor; every other result sends Left, which is null if no
        /// left link was given.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFunctClassLink(Right);
            }
            else
            {
                visitor.VisitFunctClassLink(Left);
            }
        }
    }
}
