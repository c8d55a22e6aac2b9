/*
 * Holds two VDopBaseLink sides and a DiffResult, and forwards to visitors either the diff itself
 * or the one side its result selects.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for dop base link
    /// </summary>
    public class DopBaseLinkDiff : OdxElementDiff, IDiffElement
    {
        public new VDopBaseLink Left
        {
            get { return mLeft as VDopBaseLink; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Typed view over mRight; yields null if an object of another element type was stored.
        /// </summary>
        public new VDopBaseLink Right
        {
            get { return mRight as VDopBaseLink; }
            set { mRight = value; }
        }

        public DopBaseLinkDiff(VDopBaseLink left, VDopBaseLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DopBaseLinkDiff(VDopBaseLink left, VDopBaseLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private; builds a diff with both sides null and result Unknown, reachable only from
        /// inside the class.
        /// </summary>
        private DopBaseLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDopBaseLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added picks Right; any other result picks Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDopBaseLink(Right);
            }
            else
            {
                visitor.VisitDopBaseLink(Left);
            }
        }
    }
}
