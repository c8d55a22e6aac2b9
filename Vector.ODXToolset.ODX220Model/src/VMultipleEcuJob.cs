/*
 * Qualified element for a MULTIPLE-ECU-JOB. It holds a semantic string, an executable flag that
 * starts as true, and an SDG collection parented to the job. SdgCollection() hands out the live
 * list for callers to fill. Cloning replaces that list through CloneChild after the base clone.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MULTIPLE-ECU-JOB.
    /// </summary>
    public class VMultipleEcuJob : VQualified
    {
        protected string mSemantic;
        protected bool mIsExecutable;
        protected VSdgCollection mSdgCollection;

        public VMultipleEcuJob(VOdxElement iParent)
            : base(iParent)
        {
            mIsExecutable = true;
            // The collection is created here, so SdgCollection() never returns null for a
            // constructed job.
            mSdgCollection = new VSdgCollection(this);
        }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public bool IsExecutable() { return mIsExecutable; }
        public void IsExecutable(bool iExecutable) { mIsExecutable = iExecutable; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMultipleEcuJob(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
