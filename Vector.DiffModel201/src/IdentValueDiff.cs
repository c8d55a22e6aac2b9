/*
 * Keeps the left and right ident value with their DiffResult, reads them back as VIdentValue, and
 * forwards itself or one side to the matching visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ident value
    /// </summary>
    public class IdentValueDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null if mLeft holds something other than a VIdentValue.
        /// </summary>
        public new VIdentValue Left
        {
            get { return mLeft as VIdentValue; }
            set { mLeft = value; }
        }

        public new VIdentValue Right
        {
            get { return mRight as VIdentValue; }
            set { mRight = value; }
        }

        public IdentValueDiff(VIdentValue left, VIdentValue right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Leaves the result at DiffResult.Unknown.
        /// </summary>
        public IdentValueDiff(VIdentValue left, VIdentValue right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private IdentValueDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitIdentValue(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added passes Right, and every other result, Unknown included, passes Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitIdentValue(Right);
            }
            else
            {
                visitor.VisitIdentValue(Left);
            }
        }
    }
}
