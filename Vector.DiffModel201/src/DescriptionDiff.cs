/*
 * Holds left and right VDescription values with their DiffResult and routes each visitor kind to
 * VisitDescription.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for description
    /// </summary>
    public class DescriptionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Yields null if mLeft is not a VDescription, since the cast uses as.
        /// </summary>
        public new VDescription Left
        {
            get { return mLeft as VDescription; }
            set { mLeft = value; }
        }

        public new VDescription Right
        {
            get { return mRight as VDescription; }
            set { mRight = value; }
        }

        public DescriptionDiff(VDescription left, VDescription right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Uses DiffResult.Unknown when no result is given.
        /// </summary>
        public DescriptionDiff(VDescription left, VDescription right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DescriptionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDescription(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is chosen only for Added; removed, changed and unknown results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDescription(Right);
            }
            else
            {
                visitor.VisitDescription(Left);
            }
        }
    }
}
