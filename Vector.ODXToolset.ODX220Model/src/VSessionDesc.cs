/*
 * Describes a flash session: its direction, an optional part number and priority, and links to a
 * VDiagCommLink, an own identifier and a session, plus a list of special data groups. Direction
 * starts as endDirection, and the group list is created in the constructor with this element as
 * its parent. The other references start null until set. Cloning runs the base step first and then
 * passes each element-valued field through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SESSION-DESC.
    /// </summary>
    public class VSessionDesc : VQualified
    {
        /// <summary>
        /// Direction of a flash session.
        /// </summary>
        public enum VDirection
        {
            DI_Download,
            DI_Upload,
            /// <summary>
            /// Sentinel that follows the two real directions; the constructor uses it as the
            /// not-yet-set value.
            /// </summary>
            endDirection
        }

        protected VDiagCommLink mDiagCommSnref;
        protected VDirection mDirection;
        protected VOwnIdent mOwnIdent;
        protected string mPartnumber;
        protected uint mPriority;
        protected bool mHasPriority;
        protected VSessionLink mSessionSnref;
        protected VSdgCollection mSdgCollection;

        public VSessionDesc(VOdxElement iParent)
            : base(iParent)
        {
            mDirection = VDirection.endDirection;
            mSdgCollection = new VSdgCollection(this);
        }

        public VDiagCommLink GetDiagCommSnref() { return mDiagCommSnref; }
        public void SetDiagCommSnref(VDiagCommLink iDiagCommSnref) { mDiagCommSnref = iDiagCommSnref; }

        public VDirection GetDirection() { return mDirection; }
        public void SetDirection(VDirection iDirection) { mDirection = iDirection; }

        public VOwnIdent GetOwnIdent() { return mOwnIdent; }
        public void SetOwnIdent(VOwnIdent iOwnIdent) { mOwnIdent = iOwnIdent; }

        public string GetPartnumber() { return mPartnumber; }
        public void SetPartnumber(string iPartnumber) { mPartnumber = iPartnumber; }
        /// <summary>
        /// The part number counts as present whenever it isn't null, so an empty string still
        /// reports true.
        /// </summary>
        public bool HasPartnumber() { return mPartnumber != null; }
        public void ResetPartnumber() { mPartnumber = null; }

        public uint GetPriority() { return mPriority; }
        public void SetPriority(uint iPriority) { mPriority = iPriority; mHasPriority = true; }
        public bool HasPriority() { return mHasPriority; }
        /// <summary>
        /// A reset priority reads as 0, the same as after SetPriority(0); only HasPriority tells
        /// the two cases apart.
        /// </summary>
        public void ResetPriority() { mHasPriority = false; mPriority = 0; }

        public VSessionLink GetSessionSnref() { return mSessionSnref; }
        public void SetSessionSnref(VSessionLink iSessionSnref) { mSessionSnref = iSessionSnref; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSessionDesc(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCommSnref = CloneChild(mDiagCommSnref);
            mOwnIdent = CloneChild(mOwnIdent);
            mSessionSnref = CloneChild(mSessionSnref);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
