/*
 * Pairs the left and right neg offset of a comparison with its DiffResult. The diff object goes to
 * the diff-model visitor, and one offset goes to the element visitor, chosen by whether the result
 * is Added.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for neg offset
    /// </summary>
    public class NegOffsetDiff : OdxElementDiff, IDiffElement
    {
        public new VNegOffset Left
        {
            get { return mLeft as VNegOffset; }
            set { mLeft = value; }
        }

        public new VNegOffset Right
        {
            get { return mRight as VNegOffset; }
            set { mRight = value; }
        }

        public NegOffsetDiff(VNegOffset left, VNegOffset right, DiffResult result)
            : base(left, right, result)
        {
        }

        public NegOffsetDiff(VNegOffset left, VNegOffset right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private NegOffsetDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNegOffset(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; all other results pass Left, which may be null if only a right
            // side was given.
            if (Result == DiffResult.Added)
            {
                visitor.VisitNegOffset(Right);
            }
            else
            {
                visitor.VisitNegOffset(Left);
            }
        }
    }
}
