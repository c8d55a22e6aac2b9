/*
 * Holds two VDatablock elements and their DiffResult on a QualifiedDiff base, dispatching both
 * visitor kinds to VisitDatablock.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for datablock
    /// </summary>
    public class DatablockDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast gives null when mLeft holds no VDatablock.
        /// </summary>
        public new VDatablock Left
        {
            get { return mLeft as VDatablock; }
            set { mLeft = value; }
        }

        public new VDatablock Right
        {
            get { return mRight as VDatablock; }
            set { mRight = value; }
        }

        public DatablockDiff(VDatablock left, VDatablock right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The default result is DiffResult.Unknown.
        /// </summary>
        public DatablockDiff(VDatablock left, VDatablock right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DatablockDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDatablock(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only when the datablock was added; otherwise Left is visited.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDatablock(Right);
            }
            else
            {
                visitor.VisitDatablock(Left);
            }
        }
    }
}
