/*
 * Models an ENV-DATA-DESC as a complex data object that adds one parameter link. CloneChildren
 * runs the base class step first and then replaces the link with the result of CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ENV-DATA-DESC.
    /// </summary>
    public class VEnvDataDesc : VComplexDop
    {
        protected VParamLink mParamLink;

        public VEnvDataDesc(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VParamLink GetParamLink() { return mParamLink; }
        public void SetParamLink(VParamLink iParamLink) { mParamLink = iParamLink; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEnvDataDesc(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mParamLink = CloneChild(mParamLink);
        }
    }
}
