/*
 * Pairs two company doc info elements that are being compared, together with a result saying how
 * they differ, and hands either the pair or one side to a visitor. Typed Left and Right read and
 * write the mLeft and mRight fields held by the base class. The element visitor gets Right only
 * for additions, and Left otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for company doc info
    /// </summary>
    public class CompanyDocInfoDiff : OdxElementDiff, IDiffElement
    {
        public new VCompanyDocInfo Left
        {
            // The as cast yields null when the stored side is absent or holds some other element
            // type.
            get { return mLeft as VCompanyDocInfo; }
            set { mLeft = value; }
        }

        public new VCompanyDocInfo Right
        {
            get { return mRight as VCompanyDocInfo; }
            set { mRight = value; }
        }

        public CompanyDocInfoDiff(VCompanyDocInfo left, VCompanyDocInfo right, DiffResult result)
            : base(left, right, result)
        {
        }

        public CompanyDocInfoDiff(VCompanyDocInfo left, VCompanyDocInfo right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CompanyDocInfoDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompanyDocInfo(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompanyDocInfo(Right);
            }
            else
            {
                visitor.VisitCompanyDocInfo(Left);
            }
        }
    }
}
