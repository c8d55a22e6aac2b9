/*
 * An abstract named response with an id string and a special data group list created in the
 * constructor. It does not override Accept, and CloneChildren reassigns the list from CloneChild
 * after the base step.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element RESPONSE.
    /// </summary>
    public abstract class VResponse : VQualified
    {
        protected string mId;
        protected VSdgCollection mSdgCollection;

        public VResponse(VOdxElement iParent)
            : base(iParent)
        {
            mSdgCollection = new VSdgCollection(this);
        }

        public string GetId() { return mId; }
        public void SetId(string iId) { mId = iId; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
