/*
 * Qualified element for NEG-OUTPUT-PARAM with one reference to a DOP base. The reference is null
 * until set and is never checked here. CloneChildren calls the base clone first, then replaces the
 * reference via CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element NEG-OUTPUT-PARAM.
    /// </summary>
    public class VNegOutputParam : VQualified
    {
        protected VDopBaseLink mDopBaseRef;

        public VNegOutputParam(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDopBaseLink GetDopBaseRef() { return mDopBaseRef; }
        public void SetDopBaseRef(VDopBaseLink iDopBaseRef) { mDopBaseRef = iDopBaseRef; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNegOutputParam(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDopBaseRef = CloneChild(mDopBaseRef);
        }
    }
}
