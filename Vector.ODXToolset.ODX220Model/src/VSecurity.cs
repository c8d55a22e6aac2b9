/*
 * Security settings made of four element children: a checksum, a signature, a security method and
 * a validity scope, each with a plain getter and setter. None has a presence check, so null from a
 * getter means that child was never set.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SECURITY.
    /// </summary>
    public class VSecurity : VOdxElement
    {
        protected VFwChecksum mFwChecksum;
        protected VFwSignature mFwSignature;
        protected VSecurityMethod mSecurityMethod;
        protected VValidityFor mValidityFor;

        public VSecurity(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VFwChecksum GetFwChecksum() { return mFwChecksum; }
        public void SetFwChecksum(VFwChecksum iFwChecksum) { mFwChecksum = iFwChecksum; }

        public VFwSignature GetFwSignature() { return mFwSignature; }
        public void SetFwSignature(VFwSignature iFwSignature) { mFwSignature = iFwSignature; }

        public VSecurityMethod GetSecurityMethod() { return mSecurityMethod; }
        public void SetSecurityMethod(VSecurityMethod iSecurityMethod) { mSecurityMethod = iSecurityMethod; }

        public VValidityFor GetValidityFor() { return mValidityFor; }
        public void SetValidityFor(VValidityFor iValidityFor) { mValidityFor = iValidityFor; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSecurity(this); }

        /// <summary>
        /// The base step runs first. Then the four children are reassigned from CloneChild in field
        /// order: checksum, signature, method and validity.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mFwChecksum = CloneChild(mFwChecksum);
            mFwSignature = CloneChild(mFwSignature);
            mSecurityMethod = CloneChild(mSecurityMethod);
            mValidityFor = CloneChild(mValidityFor);
        }
    }
}
