/*
 * Holds the comparison of two units, left and right, and its DiffResult as a qualified diff. Left
 * and Right read the base fields as VUnit, and give null for any other stored type. Accept sends a
 * visitor either this diff or the single unit that the result selects.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for unit
    /// </summary>
    public class UnitDiff : QualifiedDiff, IDiffElement
    {
        public new VUnit Left
        {
            get { return mLeft as VUnit; }
            set { mLeft = value; }
        }

        public new VUnit Right
        {
            get { return mRight as VUnit; }
            set { mRight = value; }
        }

        public UnitDiff(VUnit left, VUnit right, DiffResult result)
            : base(left, right, result)
        {
        }

        public UnitDiff(VUnit left, VUnit right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private UnitDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitUnit(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added gives the right unit; all other results give the left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitUnit(Right);
            }
            else
            {
                visitor.VisitUnit(Left);
            }
        }
    }
}
