/*
 * Holds a compared pair of company specific info elements and the result of comparing them. Left
 * and Right are typed views over the base fields. A diff-model visitor sees the whole pair, while
 * an element visitor is handed just one side, chosen by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for company specific info
    /// </summary>
    public class CompanySpecificInfoDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left with a typed view; code that reaches this object through a
        /// base-class reference still gets the untyped base property.
        /// </summary>
        public new VCompanySpecificInfo Left
        {
            get { return mLeft as VCompanySpecificInfo; }
            set { mLeft = value; }
        }

        public new VCompanySpecificInfo Right
        {
            get { return mRight as VCompanySpecificInfo; }
            set { mRight = value; }
        }

        public CompanySpecificInfoDiff(VCompanySpecificInfo left, VCompanySpecificInfo right, DiffResult result)
            : base(left, right, result)
        {
        }

        public CompanySpecificInfoDiff(VCompanySpecificInfo left, VCompanySpecificInfo right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CompanySpecificInfoDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The diff visitor receives this wrapper, so it can read both sides and the result, unlike
        /// the element-visitor overload below.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompanySpecificInfo(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                // Added means the left side has nothing to offer, so the right element is the one
                // visited.
                visitor.VisitCompanySpecificInfo(Right);
            }
            else
            {
                visitor.VisitCompanySpecificInfo(Left);
            }
        }
    }
}
