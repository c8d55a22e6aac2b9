/*
 * Holds a left and right VDynDefinedSpec with a DiffResult and dispatches visitors, passing the
 * diff itself to a diff-model visitor and one side to an element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for dyn defined spec
    /// </summary>
    public class DynDefinedSpecDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Typed view over mLeft; the as cast gives null for any other stored type.
        /// </summary>
        public new VDynDefinedSpec Left
        {
            get { return mLeft as VDynDefinedSpec; }
            set { mLeft = value; }
        }

        public new VDynDefinedSpec Right
        {
            get { return mRight as VDynDefinedSpec; }
            set { mRight = value; }
        }

        public DynDefinedSpecDiff(VDynDefinedSpec left, VDynDefinedSpec right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DynDefinedSpecDiff(VDynDefinedSpec left, VDynDefinedSpec right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private and callable only inside the class; it gives both sides null and the result
        /// Unknown.
        /// </summary>
        private DynDefinedSpecDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynDefinedSpec(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added routes to Right; any other result routes to Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynDefinedSpec(Right);
            }
            else
            {
                visitor.VisitDynDefinedSpec(Left);
            }
        }
    }
}
