/*
 * Wraps a left and a right VCompanyDataLink with a DiffResult. One Accept gives the diff itself to
 * an OdxDiffModelVisitor. The other gives a VOdxElementVisitor one side, picked by whether the
 * result is Added.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for company data link
    /// </summary>
    public class CompanyDataLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// An as cast over the inherited mLeft; a stored value of another type reads as null.
        /// </summary>
        public new VCompanyDataLink Left
        {
            get { return mLeft as VCompanyDataLink; }
            set { mLeft = value; }
        }

        public new VCompanyDataLink Right
        {
            get { return mRight as VCompanyDataLink; }
            set { mRight = value; }
        }

        public CompanyDataLinkDiff(VCompanyDataLink left, VCompanyDataLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public CompanyDataLinkDiff(VCompanyDataLink left, VCompanyDataLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Only reachable from inside the class; it builds a diff with null sides and an Unknown
        /// result.
        /// </summary>
        private CompanyDataLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompanyDataLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; every other result, Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompanyDataLink(Right);
            }
            else
            {
                visitor.VisitCompanyDataLink(Left);
            }
        }
    }
}
