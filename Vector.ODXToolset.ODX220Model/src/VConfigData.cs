/*
 * Holds one configuration data entry with its own list of special data groups, and offers a typed
 * clone under a new parent.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element CONFIG-DATA.
    /// </summary>
    public class VConfigData : VQualified
    {
        protected VSdgCollection mSdgCollection;

        public VConfigData(VOdxElement iParent)
            : base(iParent)
        {
            // The list is created up front with this object as parent, so SdgCollection() never
            // returns null on a new instance.
            mSdgCollection = new VSdgCollection(this);
        }

        /// <summary>
        /// Casts the result of CloneTo back to this type for callers.
        /// </summary>
        public VConfigData Clone(VOdxElement iParent) { return (VConfigData)CloneTo(iParent); }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitConfigData(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
