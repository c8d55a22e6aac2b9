/*
 * Programming session element whose only own content is a list of special data groups, created
 * with the session as its parent. Cloning runs the base step and then routes that list through
 * CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// A programming session in the ODX model.
    /// </summary>
    public class VSession : VQualified
    {
        protected VSdgCollection mSdgCollection;

        public VSession(VOdxElement iParent)
            : base(iParent)
        {
            mSdgCollection = new VSdgCollection(this);
        }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSession(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
