/*
 * Holds one GROUP-MEMBER as three references: a base-variant reference and two logical-link
 * references, one for functional and one for physical resolution. Each is null until its setter
 * runs. CloneChildren passes all three through CloneChild after the base copy.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element GROUP-MEMBER.
    /// </summary>
    public class VGroupMember : VOdxElement
    {
        protected VBaseVariantLink mBaseVariantRef;
        /// <summary>
        /// Both resolution references use the VLogicalLinkLink type, so the compiler does not stop
        /// a functional reference from being passed to the physical setter, or the reverse.
        /// </summary>
        protected VLogicalLinkLink mFunctResolutionLinkRef;
        protected VLogicalLinkLink mPhysResolutionLinkRef;

        public VGroupMember(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VBaseVariantLink GetBaseVariantRef() { return mBaseVariantRef; }
        public void SetBaseVariantRef(VBaseVariantLink iBaseVariantRef) { mBaseVariantRef = iBaseVariantRef; }

        public VLogicalLinkLink GetFunctResolutionLinkRef() { return mFunctResolutionLinkRef; }
        public void SetFunctResolutionLinkRef(VLogicalLinkLink iFunctResolutionLinkRef) { mFunctResolutionLinkRef = iFunctResolutionLinkRef; }

        public VLogicalLinkLink GetPhysResolutionLinkRef() { return mPhysResolutionLinkRef; }
        public void SetPhysResolutionLinkRef(VLogicalLinkLink iPhysResolutionLinkRef) { mPhysResolutionLinkRef = iPhysResolutionLinkRef; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitGroupMember(this); }

        /// <summary>
        /// Base children are copied before the three references here, in declaration order.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mBaseVariantRef = CloneChild(mBaseVariantRef);
            mFunctResolutionLinkRef = CloneChild(mFunctResolutionLinkRef);
            mPhysResolutionLinkRef = CloneChild(mPhysResolutionLinkRef);
        }
    }
}
