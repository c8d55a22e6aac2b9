/*
 * Diffs a left and a right VCompanyData on top of QualifiedDiff. It sends this diff to the diff
 * visitor, and sends the element visitor Right for an Added result or Left otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for company data
    /// </summary>
    public class CompanyDataDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Reads the inherited mLeft with an as cast, so another type reads as null.
        /// </summary>
        public new VCompanyData Left
        {
            get { return mLeft as VCompanyData; }
            set { mLeft = value; }
        }

        public new VCompanyData Right
        {
            get { return mRight as VCompanyData; }
            set { mRight = value; }
        }

        public CompanyDataDiff(VCompanyData left, VCompanyData right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The result defaults to DiffResult.Unknown until it is set elsewhere.
        /// </summary>
        public CompanyDataDiff(VCompanyData left, VCompanyData right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CompanyDataDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompanyData(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; all remaining results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompanyData(Right);
            }
            else
            {
                visitor.VisitCompanyData(Left);
            }
        }
    }
}
