/*
 * Holds a left and a right VUnitSpec plus a DiffResult and dispatches to both visitor kinds.
 * Element visitors see the right spec for Added and the left spec otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for unit spec
    /// </summary>
    public class UnitSpecDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The as cast turns a null or differently typed mLeft into null. The setter stores the
        /// value without any cast.
        /// </summary>
        public new VUnitSpec Left
        {
            get { return mLeft as VUnitSpec; }
            set { mLeft = value; }
        }

        public new VUnitSpec Right
        {
            get { return mRight as VUnitSpec; }
            set { mRight = value; }
        }

        public UnitSpecDiff(VUnitSpec left, VUnitSpec right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Chains with DiffResult.Unknown, so a concrete result exists only when it is passed to
        /// the three-argument constructor.
        /// </summary>
        public UnitSpecDiff(VUnitSpec left, VUnitSpec right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private UnitSpecDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitUnitSpec(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added means only the right spec exists, so Right is visited; all other results fall
            // through to Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitUnitSpec(Right);
            }
            else
            {
                visitor.VisitUnitSpec(Left);
            }
        }
    }
}
