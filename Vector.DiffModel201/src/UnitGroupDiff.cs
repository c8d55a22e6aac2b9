/*
 * Pairs a left and a right VUnitGroup with a DiffResult and passes the pair to visitors. The
 * diff-model visitor receives the diff object itself, while the element visitor receives whichever
 * unit group carries the content.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for unit group
    /// </summary>
    public class UnitGroupDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left with a typed view of mLeft. The as cast yields null when mLeft is
        /// null or holds another type, and code holding a base-typed reference still sees the base
        /// property.
        /// </summary>
        public new VUnitGroup Left
        {
            get { return mLeft as VUnitGroup; }
            set { mLeft = value; }
        }

        public new VUnitGroup Right
        {
            get { return mRight as VUnitGroup; }
            set { mRight = value; }
        }

        public UnitGroupDiff(VUnitGroup left, VUnitGroup right, DiffResult result)
            : base(left, right, result)
        {
        }

        public UnitGroupDiff(VUnitGroup left, VUnitGroup right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private UnitGroupDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitUnitGroup(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added element exists only on the right, so Right is visited. Every other result,
            // Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitUnitGroup(Right);
            }
            else
            {
                visitor.VisitUnitGroup(Left);
            }
        }
    }
}
