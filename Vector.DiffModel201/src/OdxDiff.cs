/*
 * Pairs the left and right odx root of a comparison with its DiffResult. The diff-model visitor
 * receives this diff; the element visitor receives Right when the result is Added and Left
 * otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for odx
    /// </summary>
    public class OdxDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Typed view of the shared mLeft field; a stored object that is not a VOdx reads back as
        /// null.
        /// </summary>
        public new VOdx Left
        {
            get { return mLeft as VOdx; }
            set { mLeft = value; }
        }

        public new VOdx Right
        {
            get { return mRight as VOdx; }
            set { mRight = value; }
        }

        public OdxDiff(VOdx left, VOdx right, DiffResult result)
            : base(left, right, result)
        {
        }

        public OdxDiff(VOdx left, VOdx right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private OdxDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitOdx(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitOdx(Right);
            }
            else
            {
                visitor.VisitOdx(Left);
            }
        }
    }
}
