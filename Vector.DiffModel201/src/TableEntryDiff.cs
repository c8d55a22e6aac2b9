/*
 * Records how a left and a right table entry compare, together with a DiffResult, and builds on
 * the param diff. Left and Right expose the base fields as VTableEntry. Accept lets a visitor see
 * either this diff or one entry picked by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for table entry
    /// </summary>
    public class TableEntryDiff : ParamDiff, IDiffElement
    {
        public new VTableEntry Left
        {
            // The as cast gives null when the stored left is some other type.
            get { return mLeft as VTableEntry; }
            set { mLeft = value; }
        }

        public new VTableEntry Right
        {
            get { return mRight as VTableEntry; }
            set { mRight = value; }
        }

        public TableEntryDiff(VTableEntry left, VTableEntry right, DiffResult result)
            : base(left, right, result)
        {
        }

        public TableEntryDiff(VTableEntry left, VTableEntry right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private TableEntryDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableEntry(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitTableEntry(Right);
            }
            else
            {
                visitor.VisitTableEntry(Left);
            }
        }
    }
}
