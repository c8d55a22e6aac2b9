/*
 * Abstract base for communication parameters: a qualified element with its standardisation level
 * (CPTYPE), its usage (CPUSAGE), an optional display level and a parameter class string.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element BASE-COMPARAM.
    /// </summary>
    public abstract class VBaseComparam : VQualified
    {
        /// <summary>
        /// Standardisation level of a communication parameter (CPTYPE).
        /// </summary>
        public enum VStandardisationLevel
        {
            SL_Standard,
            SL_OemSpecific,
            SL_Optional,
            endStandardisationLevel
        }

        /// <summary>
        /// Usage of a communication parameter (CPUSAGE).
        /// </summary>
        public enum VUsage
        {
            US_EcuSoftware,
            US_EcuComm,
            US_Application,
            US_Tester,
            endUsage
        }

        /// <summary>
        /// Enum fields start at their first members, SL_Standard and US_EcuSoftware, until set.
        /// </summary>
        protected VStandardisationLevel mCptype;
        protected VUsage mCpusage;
        protected uint mDisplayLevel;
        /// <summary>
        /// Presence flag kept apart from mDisplayLevel, so a set level of 0 (HasDisplayLevel true)
        /// differs from no level (false, value 0).
        /// </summary>
        protected bool mHasDisplayLevel;
        /// <summary>
        /// Null until SetParamClass is called.
        /// </summary>
        protected string mParamClass;

        public VBaseComparam(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VStandardisationLevel GetCptype() { return mCptype; }
        public void SetCptype(VStandardisationLevel iCptype) { mCptype = iCptype; }

        public VUsage GetCpusage() { return mCpusage; }
        public void SetCpusage(VUsage iCpusage) { mCpusage = iCpusage; }

        public uint GetDisplayLevel() { return mDisplayLevel; }
        /// <summary>
        /// Setting always marks the level present.
        /// </summary>
        public void SetDisplayLevel(uint iDisplayLevel) { mDisplayLevel = iDisplayLevel; mHasDisplayLevel = true; }
        public bool HasDisplayLevel() { return mHasDisplayLevel; }
        /// <summary>
        /// Clears both, leaving value 0 with HasDisplayLevel false.
        /// </summary>
        public void ResetDisplayLevel() { mHasDisplayLevel = false; mDisplayLevel = 0; }

        public string GetParamClass() { return mParamClass; }
        public void SetParamClass(string iParamClass) { mParamClass = iParamClass; }
    }
}
