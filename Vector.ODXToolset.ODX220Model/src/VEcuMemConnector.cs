/*
 * A qualified element pointing at a memory description through mEcuMemRef and carrying an SDG list
 * built empty in the constructor. Cloning runs the base step, then sends the reference and the
 * list through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ECU-MEM-CONNECTOR.
    /// </summary>
    public class VEcuMemConnector : VQualified
    {
        protected VEcuMemLink mEcuMemRef;
        protected VSdgCollection mSdgCollection;

        public VEcuMemConnector(VOdxElement iParent)
            : base(iParent)
        {
            mSdgCollection = new VSdgCollection(this);
        }

        /// <summary>
        /// No Has method exists for the reference; a null result means none was set.
        /// </summary>
        public VEcuMemLink GetEcuMemRef() { return mEcuMemRef; }
        public void SetEcuMemRef(VEcuMemLink iEcuMemRef) { mEcuMemRef = iEcuMemRef; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuMemConnector(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mEcuMemRef = CloneChild(mEcuMemRef);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
