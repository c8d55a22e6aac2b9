/*
 * Holds a left and a right sdg caption for comparison and derives from QualifiedDiff rather than
 * directly from OdxElementDiff. Left and Right narrow the shared base fields to VSdgCaption.
 * Accept sends this diff to a diff-model visitor, or sends to an element visitor the right caption
 * when Result is Added and the left caption otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for sdg caption
    /// </summary>
    public class SdgCaptionDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The "as" cast makes this null if mLeft holds anything but a VSdgCaption. Assigning here
        /// changes what the base Left sees too.
        /// </summary>
        public new VSdgCaption Left
        {
            get { return mLeft as VSdgCaption; }
            set { mLeft = value; }
        }

        public new VSdgCaption Right
        {
            get { return mRight as VSdgCaption; }
            set { mRight = value; }
        }

        public SdgCaptionDiff(VSdgCaption left, VSdgCaption right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SdgCaptionDiff(VSdgCaption left, VSdgCaption right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SdgCaptionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSdgCaption(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Unknown and Removed both fall into the branch that passes Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSdgCaption(Right);
            }
            else
            {
                visitor.VisitSdgCaption(Left);
            }
        }
    }
}
