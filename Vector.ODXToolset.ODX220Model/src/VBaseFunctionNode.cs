/*
 * Abstract base for function nodes: a qualified element with one optional SDG, which is passed
 * through CloneChild when the node is cloned.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element BASE-FUNCTION-NODE.
    /// </summary>
    public abstract class VBaseFunctionNode : VQualified
    {
        /// <summary>
        /// Null until SetSdg; setting replaces any earlier SDG.
        /// </summary>
        protected VSdg mSdg;

        public VBaseFunctionNode(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VSdg GetSdg() { return mSdg; }
        public void SetSdg(VSdg iSdg) { mSdg = iSdg; }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mSdg = CloneChild(mSdg);
        }
    }
}
