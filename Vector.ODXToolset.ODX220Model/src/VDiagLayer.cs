/*
 * Abstract base for diagnostic layers, holding an optional diag data dictionary spec and an owned
 * SDG list; subclasses supply Accept. Derived layers that override CloneChildren need to call this
 * version so the spec and SDG list still go through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Common base for diagnostic layers.
    /// </summary>
    public abstract class VDiagLayer : VQualified
    {
        protected VDiagDataDictionarySpec mDiagDataDictionarySpec;
        protected VSdgCollection mSdgCollection;

        public VDiagLayer(VOdxElement iParent)
            : base(iParent)
        {
            // Created with the layer as parent, so SdgCollection is never null on a new layer.
            mSdgCollection = new VSdgCollection(this);
        }

        public VDiagDataDictionarySpec GetDiagDataDictionarySpec() { return mDiagDataDictionarySpec; }
        public void SetDiagDataDictionarySpec(VDiagDataDictionarySpec iDiagDataDictionarySpec) { mDiagDataDictionarySpec = iDiagDataDictionarySpec; }
        /// <summary>
        /// Presence is judged by null only; clear it by passing null to the setter.
        /// </summary>
        public bool HasDiagDataDictionarySpec() { return mDiagDataDictionarySpec != null; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagDataDictionarySpec = CloneChild(mDiagDataDictionarySpec);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
