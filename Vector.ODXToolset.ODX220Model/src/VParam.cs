/*
 * Gives parameters a semantic string and an SDG collection owned by the parameter; Accept is left
 * to subclasses.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Abstract base for parameters.
    /// </summary>
    public abstract class VParam : VQualified
    {
        protected string mSemantic;
        protected VSdgCollection mSdgCollection;

        public VParam(VOdxElement iParent)
            : base(iParent)
        {
            // Created in the constructor with no setter, so SdgCollection() hands back a list to
            // fill rather than null.
            mSdgCollection = new VSdgCollection(this);
        }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // Replaces the reference shared after MemberwiseClone with the result of CloneChild,
            // parented to this clone.
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
