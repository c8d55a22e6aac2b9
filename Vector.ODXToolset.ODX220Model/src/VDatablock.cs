/*
 * Models a DATABLOCK entry as a qualified element that points to its flash data and a target
 * address offset, holds a type string and owns a list of special data groups. Visitors reach it
 * through Accept. Cloning first runs the base step and then passes each object-valued child field
 * through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DATABLOCK.
    /// </summary>
    public class VDatablock : VQualified
    {
        protected VFlashdataLink mFlashdataRef;
        protected VTargetAddrOffset mTargetAddrOffset;
        protected string mType;
        protected VSdgCollection mSdgCollection;

        public VDatablock(VOdxElement iParent)
            : base(iParent)
        {
            // The SDG list is created here with this block as parent, so SdgCollection never
            // returns null on a new instance. The flash data and offset references stay null until
            // their setters are called.
            mSdgCollection = new VSdgCollection(this);
        }

        public VFlashdataLink GetFlashdataRef() { return mFlashdataRef; }
        public void SetFlashdataRef(VFlashdataLink iFlashdataRef) { mFlashdataRef = iFlashdataRef; }

        public VTargetAddrOffset GetTargetAddrOffset() { return mTargetAddrOffset; }
        public void SetTargetAddrOffset(VTargetAddrOffset iTargetAddrOffset) { mTargetAddrOffset = iTargetAddrOffset; }

        /// <summary>
        /// This hides object.GetType with new. A call made through a base-class or object reference
        /// still reaches System.Object.GetType and returns the runtime Type, not mType.
        /// </summary>
        public new string GetType() { return mType; }
        public void SetType(string iType) { mType = iType; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDatablock(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // mType is a string and is not passed through CloneChild; only the three object-valued
            // children are.
            mFlashdataRef = CloneChild(mFlashdataRef);
            mTargetAddrOffset = CloneChild(mTargetAddrOffset);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
