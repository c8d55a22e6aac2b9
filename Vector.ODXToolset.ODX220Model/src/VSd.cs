/*
 * A single special data entry with base member, si and ti strings. As the SD branch of
 * ISdgSdChoice it reports IsSdg as false and returns null from GetAsSdg, so code that walks a
 * VSdgSdChoiceCollection can tell it from a VSdg without casting.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SD.
    /// </summary>
    public class VSd : VOdxElement, ISdgSdChoice
    {
        protected string mBaseMember;
        protected string mSi;
        protected string mTi;

        public VSd(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        public string GetSi() { return mSi; }
        public void SetSi(string iSi) { mSi = iSi; }
        public bool HasSi() { return mSi != null; }

        public string GetTi() { return mTi; }
        public void SetTi(string iTi) { mTi = iTi; }
        /// <summary>
        /// Ti has a Reset method but no Has method, and Si has Has but no Reset. Both treat null as
        /// unset.
        /// </summary>
        public void ResetTi() { mTi = null; }

        public VSdg GetAsSdg() { return null; }

        public bool IsSdg() { return false; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSd(this); }
    }
}
