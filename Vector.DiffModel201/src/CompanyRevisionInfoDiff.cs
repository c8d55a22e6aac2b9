/*
 * Wraps the left and right versions of a company revision info, plus a DiffResult, as one node of
 * the diff model. Constructors pass both sides to the base class, and the typed properties read
 * them back from mLeft and mRight. Each Accept overload sends a visitor either to this diff node
 * or to a single model element.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for company revision info
    /// </summary>
    public class CompanyRevisionInfoDiff : OdxElementDiff, IDiffElement
    {
        public new VCompanyRevisionInfo Left
        {
            get { return mLeft as VCompanyRevisionInfo; }
            set { mLeft = value; }
        }

        public new VCompanyRevisionInfo Right
        {
            get { return mRight as VCompanyRevisionInfo; }
            set { mRight = value; }
        }

        /// <summary>
        /// The result is stored as given; the two-argument constructor below supplies
        /// DiffResult.Unknown when no result is known yet.
        /// </summary>
        public CompanyRevisionInfoDiff(VCompanyRevisionInfo left, VCompanyRevisionInfo right, DiffResult result)
            : base(left, right, result)
        {
        }

        public CompanyRevisionInfoDiff(VCompanyRevisionInfo left, VCompanyRevisionInfo right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CompanyRevisionInfoDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompanyRevisionInfo(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added element only exists on the right side, so Right is visited; Removed,
            // Unknown and any other result visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompanyRevisionInfo(Right);
            }
            else
            {
                visitor.VisitCompanyRevisionInfo(Left);
            }
        }
    }
}
