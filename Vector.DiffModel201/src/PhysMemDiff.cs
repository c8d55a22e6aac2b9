/*
 * Holds the diff of a left and right phys mem, typed as VPhysMem over the base fields, with a
 * DiffResult that defaults to Unknown. Accept forwards this diff, or one of the compared elements,
 * to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for phys mem
    /// </summary>
    public class PhysMemDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The getter yields null when the stored left side is not a VPhysMem. The setter stores
        /// without a check.
        /// </summary>
        public new VPhysMem Left
        {
            get { return mLeft as VPhysMem; }
            set { mLeft = value; }
        }

        public new VPhysMem Right
        {
            get { return mRight as VPhysMem; }
            set { mRight = value; }
        }

        public PhysMemDiff(VPhysMem left, VPhysMem right, DiffResult result)
            : base(left, right, result)
        {
        }

        public PhysMemDiff(VPhysMem left, VPhysMem right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PhysMemDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysMem(this);
        }

        /// <summary>
        /// Right is visited only for Added. Otherwise Left, which is null for a diff made without a
        /// left side.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitPhysMem(Right);
            }
            else
            {
                visitor.VisitPhysMem(Left);
            }
        }
    }
}
