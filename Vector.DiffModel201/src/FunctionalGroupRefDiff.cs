/*
 * Extends the odxlink diff for functional group references, giving typed sides over the base
 * fields and dispatching the diff or one reference to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for functional group ref
    /// </summary>
    public class FunctionalGroupRefDiff : OdxlinkDiff, IDiffElement
    {
        /// <summary>
        /// Declared new over the inherited Left, so an OdxlinkDiff reference bypasses this cast; an
        /// mLeft that is not a VFunctionalGroupRef reads as null here.
        /// </summary>
        public new VFunctionalGroupRef Left
        {
            get { return mLeft as VFunctionalGroupRef; }
            set { mLeft = value; }
        }

        public new VFunctionalGroupRef Right
        {
            get { return mRight as VFunctionalGroupRef; }
            set { mRight = value; }
        }

        public FunctionalGroupRefDiff(VFunctionalGroupRef left, VFunctionalGroupRef right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FunctionalGroupRefDiff(VFunctionalGroupRef left, VFunctionalGroupRef right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides null, result Unknown.
        /// </summary>
        private FunctionalGroupRefDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctionalGroupRef(this);
        }

        /// <summary>
        /// An Added result visits Right; any other result visits Left, null if the diff has no left
        /// reference.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFunctionalGroupRef(Right);
            }
            else
            {
                visitor.VisitFunctionalGroupRef(Left);
            }
        }
    }
}
