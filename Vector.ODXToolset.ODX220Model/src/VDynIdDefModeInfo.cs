/*
 * Groups, for one definition mode named by a string, three VDiagCommLink references named for
 * defining, reading and clearing a dynamic definition. None is created in the constructor, so each
 * stays null until its setter runs, and cloning passes all three through CloneChild after the base
 * class.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DYN-ID-DEF-MODE-INFO.
    /// </summary>
    public class VDynIdDefModeInfo : VOdxElement
    {
        protected VDiagCommLink mClearDynDefMessageRef;
        /// <summary>
        /// Kept as a plain string; nothing here checks it against a fixed set of modes.
        /// </summary>
        protected string mDefMode;
        protected VDiagCommLink mDynDefMessageRef;
        protected VDiagCommLink mReadDynDefMessageRef;

        public VDynIdDefModeInfo(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// No Has methods exist for the three references; test the getters for null.
        /// </summary>
        public VDiagCommLink GetClearDynDefMessageRef() { return mClearDynDefMessageRef; }
        public void SetClearDynDefMessageRef(VDiagCommLink iClearDynDefMessageRef) { mClearDynDefMessageRef = iClearDynDefMessageRef; }

        public string GetDefMode() { return mDefMode; }
        public void SetDefMode(string iDefMode) { mDefMode = iDefMode; }

        public VDiagCommLink GetDynDefMessageRef() { return mDynDefMessageRef; }
        public void SetDynDefMessageRef(VDiagCommLink iDynDefMessageRef) { mDynDefMessageRef = iDynDefMessageRef; }

        public VDiagCommLink GetReadDynDefMessageRef() { return mReadDynDefMessageRef; }
        public void SetReadDynDefMessageRef(VDiagCommLink iReadDynDefMessageRef) { mReadDynDefMessageRef = iReadDynDefMessageRef; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDynIdDefModeInfo(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mClearDynDefMessageRef = CloneChild(mClearDynDefMessageRef);
            mDynDefMessageRef = CloneChild(mDynDefMessageRef);
            mReadDynDefMessageRef = CloneChild(mReadDynDefMessageRef);
        }
    }
}
