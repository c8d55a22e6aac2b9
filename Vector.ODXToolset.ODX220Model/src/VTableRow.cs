/*
 * Represents one TABLE-ROW: a key and a semantic string, three flags, a choice between a
 * data-object-property link and a structure link, and owned SDG data. Through IRowWrapper it is
 * the concrete-row side of a row-or-reference pair, the mirror of VTableRowLink, so callers test
 * IsTableRow and then take the matching accessor. Cloning copies the base first, then the choice
 * and then the SDG collection.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element TABLE-ROW.
    /// </summary>
    public class VTableRow : VQualified, IRowWrapper
    {
        protected IDataObjectPropLinkStructureLinkChoice mDataObjectPropLinkStructureLinkChoice;
        protected string mKey;
        protected string mSemantic;
        protected bool mIsExecutable;
        protected bool mIsFinal;
        protected bool mIsMandatory;
        protected VSdgCollection mSdgCollection;

        public VTableRow(VOdxElement iParent)
            : base(iParent)
        {
            // Executable defaults to true, while final and mandatory keep the bool default false,
            // so a new row is executable, not final and not mandatory until changed.
            mIsExecutable = true;
            // Created here with the row as parent, so SdgCollection returns a collection on a
            // freshly constructed row.
            mSdgCollection = new VSdgCollection(this);
        }

        public IDataObjectPropLinkStructureLinkChoice GetDataObjectPropLinkStructureLinkChoice() { return mDataObjectPropLinkStructureLinkChoice; }
        public void SetDataObjectPropLinkStructureLinkChoice(IDataObjectPropLinkStructureLinkChoice iDataObjectPropLinkStructureLinkChoice) { mDataObjectPropLinkStructureLinkChoice = iDataObjectPropLinkStructureLinkChoice; }

        public string GetKey() { return mKey; }
        public void SetKey(string iKey) { mKey = iKey; }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public bool IsExecutable() { return mIsExecutable; }
        /// <summary>
        /// The setter overloads share the getter's name and differ only by the bool parameter.
        /// </summary>
        public void IsExecutable(bool iExecutable) { mIsExecutable = iExecutable; }

        public bool IsFinal() { return mIsFinal; }
        public void IsFinal(bool iFinal) { mIsFinal = iFinal; }

        public bool IsMandatory() { return mIsMandatory; }
        public void IsMandatory(bool iMandatory) { mIsMandatory = iMandatory; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        /// <summary>
        /// A row wraps itself: GetAsTableRow returns this and GetAsTableRowRef returns null, so a
        /// caller holding an IRowWrapper must check IsTableRow before dereferencing either.
        /// </summary>
        public VTableRow GetAsTableRow() { return this; }

        public VTableRowLink GetAsTableRowRef() { return null; }

        public bool IsTableRow() { return true; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableRow(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDataObjectPropLinkStructureLinkChoice = CloneChild(mDataObjectPropLinkStructureLinkChoice);
            // Replaces the constructor-made collection, so the copy holds the collection returned
            // by CloneChild rather than the source's instance.
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
