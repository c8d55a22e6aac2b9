/*
 * Pairs a left and a right table with their DiffResult as a qualified diff. Left and Right recast
 * the base fields to VTable. Accept gives a diff-model visitor this object, and gives an element
 * visitor the single table that the result selects.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for table
    /// </summary>
    public class TableDiff : QualifiedDiff, IDiffElement
    {
        public new VTable Left
        {
            get { return mLeft as VTable; }
            set { mLeft = value; }
        }

        public new VTable Right
        {
            get { return mRight as VTable; }
            set { mRight = value; }
        }

        public TableDiff(VTable left, VTable right, DiffResult result)
            : base(left, right, result)
        {
        }

        public TableDiff(VTable left, VTable right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private TableDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTable(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added chooses the right table; every other result chooses the left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitTable(Right);
            }
            else
            {
                visitor.VisitTable(Left);
            }
        }
    }
}
