/*
 * Holds a company's related documents and SDGs as two collections. Both are created in the
 * constructor with this element as parent, and their accessors return them directly instead of
 * offering get and set pairs.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Company-specific information.
    /// </summary>
    public class VCompanySpecificInfo : VOdxElement
    {
        protected VRelatedDocCollection mRelatedDocCollection;
        protected VSdgCollection mSdgCollection;

        public VCompanySpecificInfo(VOdxElement iParent)
            : base(iParent)
        {
            mRelatedDocCollection = new VRelatedDocCollection(this);
            mSdgCollection = new VSdgCollection(this);
        }

        public VRelatedDocCollection RelatedDocCollection() { return mRelatedDocCollection; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompanySpecificInfo(this); }

        /// <summary>
        /// The base class clones first; then each collection is replaced by its CloneChild result.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mRelatedDocCollection = CloneChild(mRelatedDocCollection);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
