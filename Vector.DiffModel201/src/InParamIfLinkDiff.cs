/*
 * Diffs a left and a right in param if link. It also acts as the in-param branch of the
 * IInParamIfSnrefOutParamIfSnrefChoiceDiff choice, so code that holds the choice interface can
 * tell which branch it has. Accept hands this diff or one side to the visitors.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for in param if link
    /// </summary>
    public class InParamIfLinkDiff : OdxElementDiff, IInParamIfSnrefOutParamIfSnrefChoiceDiff, IDiffElement
    {
        /// <summary>
        /// Returns null when mLeft is not a VInParamIfLink.
        /// </summary>
        public new VInParamIfLink Left
        {
            get { return mLeft as VInParamIfLink; }
            set { mLeft = value; }
        }

        public new VInParamIfLink Right
        {
            get { return mRight as VInParamIfLink; }
            set { mRight = value; }
        }

        public InParamIfLinkDiff(VInParamIfLink left, VInParamIfLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public InParamIfLinkDiff(VInParamIfLink left, VInParamIfLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private InParamIfLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInParamIfLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added sends Right, and any other result sends Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitInParamIfLink(Right);
            }
            else
            {
                visitor.VisitInParamIfLink(Left);
            }
        }

        /// <summary>
        /// This instance is always the in-param branch. IsInParamIfSnref is true and
        /// GetAsInParamIfSnref returns this, while IsOutParamIfSnref is false and
        /// GetAsOutParamIfSnref returns null, so callers test the Is method before using the GetAs
        /// result.
        /// </summary>
        public bool IsInParamIfSnref()
        {
            return true;
        }

        public InParamIfLinkDiff GetAsInParamIfSnref()
        {
            return this;
        }

        public bool IsOutParamIfSnref()
        {
            return false;
        }

        public OutParamIfLinkDiff GetAsOutParamIfSnref()
        {
            return null;
        }
    }
}
