/*
 * Models a DIAG-SERVICE, a VDiagComm that adds addressing, transmission mode, a positive response
 * suppression setting, a request link, and cyclic and multiple flags. It also implements
 * IDiagCommProxy, so it can sit in the same proxy lists as VDiagCommLink. Cloning runs the
 * VDiagComm step, which covers the audience and SDG list, and then handles the suppression setting
 * and the request link.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DIAG-SERVICE.
    /// </summary>
    public class VDiagService : VDiagComm, IDiagCommProxy
    {
        /// <summary>
        /// Possible values for the addresbing of the SERVICE.
        /// </summary>
        public enum VAddressing
        {
            AD_Functional,
            AD_Physical,
            AD_FunctionalOrPhysical,
            /// <summary>
            /// endAddressing has the value 3, one past the three real choices.
            /// </summary>
            endAddressing
        }

        /// <summary>
        /// Transmission mode of a diagnostic service.
        /// </summary>
        public enum VTransMode
        {
            TM_SendOnly,
            TM_ReceiveOnly,
            TM_SendAndReceive,
            TM_SendOrReceive,
            /// <summary>
            /// endTransMode has the value 4, one past the four real modes.
            /// </summary>
            endTransMode
        }

        protected VAddressing mAddressing;
        protected VPosResponseSuppressable mPosResponseSuppressable;
        protected VRequestLink mRequestRef;
        protected VTransMode mTransmissionMode;
        protected bool mIsCyclic;
        /// <summary>
        /// Both flags start as false.
        /// </summary>
        protected bool mIsMultiple;

        public VDiagService(VOdxElement iParent)
            : base(iParent)
        {
            // Addressing defaults to physical. The transmission mode is not set here, so it starts
            // as TM_SendOnly, the enum's first member.
            mAddressing = VAddressing.AD_Physical;
        }

        public VAddressing GetAddressing() { return mAddressing; }
        public void SetAddressing(VAddressing iAddressing) { mAddressing = iAddressing; }

        public VPosResponseSuppressable GetPosResponseSuppressable() { return mPosResponseSuppressable; }
        public void SetPosResponseSuppressable(VPosResponseSuppressable iPosResponseSuppressable) { mPosResponseSuppressable = iPosResponseSuppressable; }

        public VRequestLink GetRequestRef() { return mRequestRef; }
        public void SetRequestRef(VRequestLink iRequestRef) { mRequestRef = iRequestRef; }

        public VTransMode GetTransmissionMode() { return mTransmissionMode; }
        public void SetTransmissionMode(VTransMode iTransmissionMode) { mTransmissionMode = iTransmissionMode; }

        public bool IsCyclic() { return mIsCyclic; }
        public void IsCyclic(bool iCyclic) { mIsCyclic = iCyclic; }

        public bool IsMultiple() { return mIsMultiple; }
        public void IsMultiple(bool iMultiple) { mIsMultiple = iMultiple; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagService(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mPosResponseSuppressable = CloneChild(mPosResponseSuppressable);
            // Addressing, mode and the flags are enums and bools and are not passed through
            // CloneChild. The request link is null until SetRequestRef is called.
            mRequestRef = CloneChild(mRequestRef);
        }
    }
}
