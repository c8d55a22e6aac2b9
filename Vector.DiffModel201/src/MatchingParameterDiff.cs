/*
 * Wraps a left and a right matching parameter with their DiffResult, reads them back as
 * VMatchingParameter, and routes itself or one side to the matching visitor method.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for matching parameter
    /// </summary>
    public class MatchingParameterDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast gives null for a non-VMatchingParameter in mLeft.
        /// </summary>
        public new VMatchingParameter Left
        {
            get { return mLeft as VMatchingParameter; }
            set { mLeft = value; }
        }

        public new VMatchingParameter Right
        {
            get { return mRight as VMatchingParameter; }
            set { mRight = value; }
        }

        public MatchingParameterDiff(VMatchingParameter left, VMatchingParameter right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Chains to the full constructor with DiffResult.Unknown.
        /// </summary>
        public MatchingParameterDiff(VMatchingParameter left, VMatchingParameter right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private MatchingParameterDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMatchingParameter(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right, and any other result, Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitMatchingParameter(Right);
            }
            else
            {
                visitor.VisitMatchingParameter(Left);
            }
        }
    }
}
