/*
 * Wraps the left and right VDatablockLink of one comparison with a DiffResult, and routes each
 * visitor kind to VisitDatablockLink.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for datablock link
    /// </summary>
    public class DatablockLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Null is returned when mLeft is unset or is not a VDatablockLink.
        /// </summary>
        public new VDatablockLink Left
        {
            get { return mLeft as VDatablockLink; }
            set { mLeft = value; }
        }

        public new VDatablockLink Right
        {
            get { return mRight as VDatablockLink; }
            set { mRight = value; }
        }

        public DatablockLinkDiff(VDatablockLink left, VDatablockLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Chains with DiffResult.Unknown as the result.
        /// </summary>
        public DatablockLinkDiff(VDatablockLink left, VDatablockLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DatablockLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDatablockLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result means only the right link exists, so Right is visited; all others
            // visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDatablockLink(Right);
            }
            else
            {
                visitor.VisitDatablockLink(Left);
            }
        }
    }
}
