/*
 * Holds one trouble code in place: numeric and display codes, short name, optional level,
 * temporary flag and SDG list. As an IDtcProxy it reports itself as the DTC, so proxy lists can
 * mix it with VDtcLink entries.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// A diagnostic trouble code defined in place.
    /// </summary>
    public class VDtc : VOdxElement, IDtcProxy
    {
        protected string mDisplayTroubleCode;
        protected byte mLevel;
        /// <summary>
        /// SetLevel raises this flag and ResetLevel clears it, so a level set to 0 differs from no
        /// level: after ResetLevel, HasLevel is false while GetLevel still returns 0.
        /// </summary>
        protected bool mHasLevel;
        protected string mShortName;
        protected uint mTroubleCode;
        protected bool mIsTemporary;
        protected VSdgCollection mSdgCollection;

        public VDtc(VOdxElement iParent)
            : base(iParent)
        {
            mSdgCollection = new VSdgCollection(this);
        }

        public string GetDisplayTroubleCode() { return mDisplayTroubleCode; }
        public void SetDisplayTroubleCode(string iDisplayTroubleCode) { mDisplayTroubleCode = iDisplayTroubleCode; }

        public byte GetLevel() { return mLevel; }
        public void SetLevel(byte iLevel) { mLevel = iLevel; mHasLevel = true; }
        public bool HasLevel() { return mHasLevel; }
        public void ResetLevel() { mHasLevel = false; mLevel = 0; }

        public string GetShortName() { return mShortName; }
        public void SetShortName(string iShortName) { mShortName = iShortName; }

        public uint GetTroubleCode() { return mTroubleCode; }
        public void SetTroubleCode(uint iTroubleCode) { mTroubleCode = iTroubleCode; }

        public bool IsTemporary() { return mIsTemporary; }
        /// <summary>
        /// Setter overload of IsTemporary, chosen by its bool argument.
        /// </summary>
        public void IsTemporary(bool iTemporary) { mIsTemporary = iTemporary; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        /// <summary>
        /// The IDtcProxy answers here are this object, a null reference and IsDtc true; VDtcLink
        /// gives the opposite three.
        /// </summary>
        public VDtc GetAsDtc() { return this; }

        public VDtcLink GetAsDtcRef() { return null; }

        public bool IsDtc() { return true; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDtc(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
