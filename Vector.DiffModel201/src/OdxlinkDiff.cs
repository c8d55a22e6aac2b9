/*
 * Pairs the left and right odxlink of a comparison with its DiffResult, and dispatches to both
 * visitor kinds. For the element visitor it picks Right on Added and Left otherwise. It also
 * answers the ILinkDiff queries as the odxlink branch of that link choice.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for odxlink
    /// </summary>
    public class OdxlinkDiff : OdxElementDiff, ILinkDiff, IDiffElement
    {
        public new VOdxlink Left
        {
            get { return mLeft as VOdxlink; }
            set { mLeft = value; }
        }

        public new VOdxlink Right
        {
            get { return mRight as VOdxlink; }
            set { mRight = value; }
        }

        public OdxlinkDiff(VOdxlink left, VOdxlink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public OdxlinkDiff(VOdxlink left, VOdxlink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private OdxlinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitOdxlink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitOdxlink(Right);
            }
            else
            {
                visitor.VisitOdxlink(Left);
            }
        }

        /// <summary>
        /// This type is the odxlink branch, so the answer is fixed true and GetAsOdxlink returns
        /// the same instance.
        /// </summary>
        public bool IsOdxlink()
        {
            return true;
        }

        public OdxlinkDiff GetAsOdxlink()
        {
            return this;
        }

        /// <summary>
        /// Fixed false; callers should test this before calling GetAsSnref, which returns null
        /// here.
        /// </summary>
        public bool IsSnref()
        {
            return false;
        }

        public SnrefDiff GetAsSnref()
        {
            return null;
        }
    }
}
