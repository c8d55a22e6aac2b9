/*
 * Wraps a left and a right VChecksumResult and their DiffResult for the diff tree. It dispatches
 * the whole diff to an OdxDiffModelVisitor and a single side to a VOdxElementVisitor, selected by
 * the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for checksum result
    /// </summary>
    public class ChecksumResultDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// An as cast over the inherited mLeft, so a value of another type reads back as null.
        /// </summary>
        public new VChecksumResult Left
        {
            get { return mLeft as VChecksumResult; }
            set { mLeft = value; }
        }

        public new VChecksumResult Right
        {
            get { return mRight as VChecksumResult; }
            set { mRight = value; }
        }

        public ChecksumResultDiff(VChecksumResult left, VChecksumResult right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ChecksumResultDiff(VChecksumResult left, VChecksumResult right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Only the class itself can call this; it leaves both sides null and the result Unknown.
        /// </summary>
        private ChecksumResultDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitChecksumResult(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; every other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitChecksumResult(Right);
            }
            else
            {
                visitor.VisitChecksumResult(Left);
            }
        }
    }
}
