/*
 * Wraps a left and right VDocRevision with a DiffResult; a diff-model visitor receives the whole
 * diff, an element visitor only the side chosen by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for doc revision
    /// </summary>
    public class DocRevisionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Typed view over mLeft; null when the stored object is not a VDocRevision.
        /// </summary>
        public new VDocRevision Left
        {
            get { return mLeft as VDocRevision; }
            set { mLeft = value; }
        }

        public new VDocRevision Right
        {
            get { return mRight as VDocRevision; }
            set { mRight = value; }
        }

        public DocRevisionDiff(VDocRevision left, VDocRevision right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown.
        /// </summary>
        public DocRevisionDiff(VDocRevision left, VDocRevision right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DocRevisionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDocRevision(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is used only for Added; otherwise Left is passed, even when it is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDocRevision(Right);
            }
            else
            {
                visitor.VisitDocRevision(Left);
            }
        }
    }
}
