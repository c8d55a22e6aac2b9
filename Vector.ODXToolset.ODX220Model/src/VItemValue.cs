/*
 * Holds an ITEM-VALUE: a key, a physical constant value and a rule as strings, a description and a
 * meaning as VText, and an SDG list that the element owns. The strings are read and written as
 * they are. The two VText children and the SDG list go through CloneChild when the element is
 * copied.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ITEM-VALUE.
    /// </summary>
    public class VItemValue : VOdxElement
    {
        protected VText mDescription;
        protected string mKey;
        protected VText mMeaning;
        protected string mPhysConstantValue;
        protected string mRule;
        protected VSdgCollection mSdgCollection;

        public VItemValue(VOdxElement iParent)
            : base(iParent)
        {
            // Created here with this element as parent, so the list exists from construction on.
            // It has no setter.
            mSdgCollection = new VSdgCollection(this);
        }

        public VText GetDescription() { return mDescription; }
        public void SetDescription(VText iDescription) { mDescription = iDescription; }

        public string GetKey() { return mKey; }
        public void SetKey(string iKey) { mKey = iKey; }

        public VText GetMeaning() { return mMeaning; }
        public void SetMeaning(VText iMeaning) { mMeaning = iMeaning; }

        public string GetPhysConstantValue() { return mPhysConstantValue; }
        public void SetPhysConstantValue(string iPhysConstantValue) { mPhysConstantValue = iPhysConstantValue; }

        public string GetRule() { return mRule; }
        public void SetRule(string iRule) { mRule = iRule; }

        /// <summary>
        /// Returns the live list. Callers add or remove SDG entries on it rather than replace it.
        /// </summary>
        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitItemValue(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDescription = CloneChild(mDescription);
            mMeaning = CloneChild(mMeaning);
            // The SDG field is replaced by the list that CloneChild returns, so the copy does not
            // point at the source's list field value unless CloneChild returns it.
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
