/*
 * Model node for a WRITE-PARAM-VALUE element: an optional input-parameter link plus two strings, a
 * physical constant value and a semantic. Only the link is an element child, so CloneChildren
 * copies it alone; the two strings stay plain fields.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element WRITE-PARAM-VALUE.
    /// </summary>
    public class VWriteParamValue : VOdxElement
    {
        protected VInParamIfLink mInParamIfLink;
        protected string mPhysConstantValue;
        protected string mSemantic;

        public VWriteParamValue(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VInParamIfLink GetInParamIfLink() { return mInParamIfLink; }
        public void SetInParamIfLink(VInParamIfLink iInParamIfLink) { mInParamIfLink = iInParamIfLink; }

        public string GetPhysConstantValue() { return mPhysConstantValue; }
        public void SetPhysConstantValue(string iPhysConstantValue) { mPhysConstantValue = iPhysConstantValue; }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitWriteParamValue(this); }

        /// <summary>
        /// The two string fields are not touched here; only the link, the one element child, is
        /// replaced by its copy.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mInParamIfLink = CloneChild(mInParamIfLink);
        }
    }
}
