/*
 * Administrative data node holding a list of company document infos and an optional language
 * string; when cloned, the list is passed through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Administrative data of a document element.
    /// </summary>
    public class VAdminData : VOdxElement
    {
        protected VCompanyDocInfoCollection mCompanyDocInfoCollection;
        protected string mLanguage;

        public VAdminData(VOdxElement iParent)
            : base(iParent)
        {
            // Created here with this node as parent, so the getter returns a collection right
            // after construction.
            mCompanyDocInfoCollection = new VCompanyDocInfoCollection(this);
        }

        public VAdminData Clone(VOdxElement iParent) { return (VAdminData)CloneTo(iParent); }

        public VCompanyDocInfoCollection CompanyDocInfoCollection() { return mCompanyDocInfoCollection; }

        public string GetLanguage() { return mLanguage; }
        public void SetLanguage(string iLanguage) { mLanguage = iLanguage; }
        /// <summary>
        /// Null marks the language as absent.
        /// </summary>
        public void ResetLanguage() { mLanguage = null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitAdminData(this); }

        internal override void CloneChildren()
        {
            // Base children first, then the list reference is swapped for the CloneChild result.
            base.CloneChildren();
            mCompanyDocInfoCollection = CloneChild(mCompanyDocInfoCollection);
        }
    }
}
