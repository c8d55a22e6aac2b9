/*
 * Diffs a left and a right matching request param on a PositionableParamDiff base, exposes the
 * sides typed as VMatchingRequestParam, and forwards itself or one side to the matching visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for matching request param
    /// </summary>
    public class MatchingRequestParamDiff : PositionableParamDiff, IDiffElement
    {
        /// <summary>
        /// Returns null when mLeft is not a VMatchingRequestParam.
        /// </summary>
        public new VMatchingRequestParam Left
        {
            get { return mLeft as VMatchingRequestParam; }
            set { mLeft = value; }
        }

        public new VMatchingRequestParam Right
        {
            get { return mRight as VMatchingRequestParam; }
            set { mRight = value; }
        }

        public MatchingRequestParamDiff(VMatchingRequestParam left, VMatchingRequestParam right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Leaves the result at DiffResult.Unknown.
        /// </summary>
        public MatchingRequestParamDiff(VMatchingRequestParam left, VMatchingRequestParam right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private MatchingRequestParamDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMatchingRequestParam(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right, and every other result selects Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitMatchingRequestParam(Right);
            }
            else
            {
                visitor.VisitMatchingRequestParam(Left);
            }
        }
    }
}
