/*
 * Pairs the left and right neg response link of a comparison with its DiffResult. The diff object
 * goes to the diff-model visitor, and one link goes to the element visitor, selected by the
 * result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for neg response link
    /// </summary>
    public class NegResponseLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Typed view of mLeft; the setter writes the shared field, and a value of another type
        /// reads back as null.
        /// </summary>
        public new VNegResponseLink Left
        {
            get { return mLeft as VNegResponseLink; }
            set { mLeft = value; }
        }

        public new VNegResponseLink Right
        {
            get { return mRight as VNegResponseLink; }
            set { mRight = value; }
        }

        public NegResponseLinkDiff(VNegResponseLink left, VNegResponseLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public NegResponseLinkDiff(VNegResponseLink left, VNegResponseLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private NegResponseLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNegResponseLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; every other result passes Left, which is null when only a right
            // side was supplied.
            if (Result == DiffResult.Added)
            {
                visitor.VisitNegResponseLink(Right);
            }
            else
            {
                visitor.VisitNegResponseLink(Left);
            }
        }
    }
}
