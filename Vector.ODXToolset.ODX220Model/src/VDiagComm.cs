/*
 * Abstract base for diagnostic communication objects such as services. It keeps an audience, a
 * diagnostic class, a semantic string, three flags and an owned SDG list. The constructor fixes
 * the defaults a new object starts with. CloneChildren passes the audience and the SDG list
 * through CloneChild after the base step.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element DIAG-COMM.
    /// </summary>
    public abstract class VDiagComm : VQualified
    {
        /// <summary>
        /// Diagnostic class of a DIAG-COMM; Unknown means none is set.
        /// </summary>
        public enum VDiagClassType
        {
            DC_Startcomm,
            DC_Stopcomm,
            DC_Variantidentification,
            DC_ReadDynDefinedMessage,
            DC_DynDefMessage,
            DC_ClearDynDefMessage,
            /// <summary>
            /// Unknown is the "not set" value. Because it is last, the listed classes keep their
            /// numbers 0 to 5.
            /// </summary>
            Unknown
        }

        protected VAudience mAudience;
        protected VDiagClassType mDiagnosticClass;
        protected string mSemantic;
        protected bool mIsExecutable;
        protected bool mIsFinal;
        protected bool mIsMandatory;
        protected VSdgCollection mSdgCollection;

        public VDiagComm(VOdxElement iParent)
            : base(iParent)
        {
            // Set explicitly because the field would otherwise default to DC_Startcomm, the first
            // member.
            mDiagnosticClass = VDiagClassType.Unknown;
            // Executable defaults to true, while final and mandatory keep the bool default, false.
            mIsExecutable = true;
            // Created here with this object as parent, so SdgCollection never returns null on a
            // new instance.
            mSdgCollection = new VSdgCollection(this);
        }

        public VDiagClassType GetDiagnosticClass() { return mDiagnosticClass; }
        public void SetDiagnosticClass(VDiagClassType iDiagnosticClass) { mDiagnosticClass = iDiagnosticClass; }
        /// <summary>
        /// Restores Unknown, the same value the constructor uses.
        /// </summary>
        public void ResetDiagnosticClass() { mDiagnosticClass = VDiagClassType.Unknown; }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public bool IsExecutable() { return mIsExecutable; }
        public void IsExecutable(bool iExecutable) { mIsExecutable = iExecutable; }

        public bool IsFinal() { return mIsFinal; }
        public void IsFinal(bool iFinal) { mIsFinal = iFinal; }

        public bool IsMandatory() { return mIsMandatory; }
        public void IsMandatory(bool iMandatory) { mIsMandatory = iMandatory; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public VAudience GetAudience()
        {
            return mAudience;
        }

        public void SetAudience(VAudience iAudience)
        {
            mAudience = iAudience;
        }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // mSemantic and the three flags are plain values and are not passed through
            // CloneChild. The audience is null until SetAudience is called.
            mAudience = CloneChild(mAudience);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
