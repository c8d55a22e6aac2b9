/*
 * Specialises the diagnostic layer diff for functional groups: typed Left and Right sit over the
 * base fields, and Accept sends the diff or one group to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for functional group
    /// </summary>
    public class FunctionalGroupDiff : DiagLayerDiff, IDiffElement
    {
        /// <summary>
        /// Hides the inherited Left with new; through a DiagLayerDiff reference callers get the
        /// base property, and here an mLeft of another type gives null.
        /// </summary>
        public new VFunctionalGroup Left
        {
            get { return mLeft as VFunctionalGroup; }
            set { mLeft = value; }
        }

        public new VFunctionalGroup Right
        {
            get { return mRight as VFunctionalGroup; }
            set { mRight = value; }
        }

        public FunctionalGroupDiff(VFunctionalGroup left, VFunctionalGroup right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FunctionalGroupDiff(VFunctionalGroup left, VFunctionalGroup right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Null sides and an Unknown result.
        /// </summary>
        private FunctionalGroupDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctionalGroup(this);
        }

        /// <summary>
        /// Right is visited only for Added; Left for all other results.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFunctionalGroup(Right);
            }
            else
            {
                visitor.VisitFunctionalGroup(Left);
            }
        }
    }
}
