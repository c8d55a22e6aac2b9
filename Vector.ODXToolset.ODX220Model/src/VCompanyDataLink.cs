/*
 * Points at a COMPANY-DATA by holding the target object itself. HasCompanyData is true only when
 * one is set, and with no CloneChildren override here, the target is not passed through
 * CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a COMPANY-DATA, held as an ODXLINK or SNREF.
    /// </summary>
    public class VCompanyDataLink : VOdxElement
    {
        protected VCompanyData mCompanyData;

        public VCompanyDataLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VCompanyData GetCompanyData() { return mCompanyData; }
        public void SetCompanyData(VCompanyData iCompanyData) { mCompanyData = iCompanyData; }
        public bool HasCompanyData() { return mCompanyData != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompanyDataLink(this); }
    }
}
