/*
 * Pairs a left and a right VChecksum with a DiffResult. The diff visitor receives this diff, while
 * the element visitor receives one side, which is Right for Added and Left for every other result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for checksum
    /// </summary>
    public class ChecksumDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The getter casts the inherited mLeft with as; the setter stores into mLeft unchanged.
        /// </summary>
        public new VChecksum Left
        {
            get { return mLeft as VChecksum; }
            set { mLeft = value; }
        }

        public new VChecksum Right
        {
            get { return mRight as VChecksum; }
            set { mRight = value; }
        }

        public ChecksumDiff(VChecksum left, VChecksum right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The result starts as DiffResult.Unknown.
        /// </summary>
        public ChecksumDiff(VChecksum left, VChecksum right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ChecksumDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitChecksum(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; Removed, Unknown and the rest visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitChecksum(Right);
            }
            else
            {
                visitor.VisitChecksum(Left);
            }
        }
    }
}
