/*
 * Table element holding a key data-object-property link, key and struct labels, a semantic string
 * and a list of special data groups. The group list is created in the constructor with the table
 * as its parent, while the link and the strings start null. Cloning runs the base step first and
 * then passes the key link and the group list through CloneChild; the three strings are not
 * touched here.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element TABLE.
    /// </summary>
    public class VTable : VQualified
    {
        protected VDataObjectPropLink mKeyDopRef;
        protected string mKeyLabel;
        protected string mSemantic;
        protected string mStructLabel;
        protected VSdgCollection mSdgCollection;

        public VTable(VOdxElement iParent)
            : base(iParent)
        {
            mSdgCollection = new VSdgCollection(this);
        }

        public VDataObjectPropLink GetKeyDopRef() { return mKeyDopRef; }
        public void SetKeyDopRef(VDataObjectPropLink iKeyDopRef) { mKeyDopRef = iKeyDopRef; }

        public string GetKeyLabel() { return mKeyLabel; }
        public void SetKeyLabel(string iKeyLabel) { mKeyLabel = iKeyLabel; }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public string GetStructLabel() { return mStructLabel; }
        public void SetStructLabel(string iStructLabel) { mStructLabel = iStructLabel; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTable(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mKeyDopRef = CloneChild(mKeyDopRef);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
