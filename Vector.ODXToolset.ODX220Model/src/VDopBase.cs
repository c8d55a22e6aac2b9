/*
 * Abstract base that gives each data object property a list of SDG entries, created in the
 * constructor with this element as parent and passed through CloneChild when the element is
 * cloned.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Base for data object properties.
    /// </summary>
    public abstract class VDopBase : VQualified
    {
        protected VSdgCollection mSdgCollection;

        public VDopBase(VOdxElement iParent)
            : base(iParent)
        {
            mSdgCollection = new VSdgCollection(this);
        }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
