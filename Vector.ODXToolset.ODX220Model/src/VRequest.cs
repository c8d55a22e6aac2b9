/*
 * A named request with an id string and a list of special data groups. The list is created in the
 * constructor with the request as its parent, so it exists from construction, and CloneChildren
 * reassigns it from CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element REQUEST.
    /// </summary>
    public class VRequest : VQualified
    {
        protected string mId;
        protected VSdgCollection mSdgCollection;

        public VRequest(VOdxElement iParent)
            : base(iParent)
        {
            mSdgCollection = new VSdgCollection(this);
        }

        public string GetId() { return mId; }
        public void SetId(string iId) { mId = iId; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitRequest(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
