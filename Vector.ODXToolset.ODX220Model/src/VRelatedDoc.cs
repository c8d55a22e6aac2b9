/*
 * A related document entry with an optional description. HasDesc is a null test, and CloneChildren
 * passes the description through CloneChild after the base step.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element RELATED-DOC.
    /// </summary>
    public class VRelatedDoc : VOdxElement
    {
        protected VDescription mDesc;

        public VRelatedDoc(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Returns null when no description was set.
        /// </summary>
        public VDescription GetDesc() { return mDesc; }
        public void SetDesc(VDescription iDesc) { mDesc = iDesc; }
        public bool HasDesc() { return mDesc != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitRelatedDoc(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDesc = CloneChild(mDesc);
        }
    }
}
