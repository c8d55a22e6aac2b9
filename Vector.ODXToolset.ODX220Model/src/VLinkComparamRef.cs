/*
 * Extends VOdxlink with an optional description and a value that can be simple or complex, held
 * through ISimpleValueComplexValueChoice. After the base copy, both children pass through
 * CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element LINK-COMPARAM-REF.
    /// </summary>
    public class VLinkComparamRef : VOdxlink
    {
        protected VDescription mDesc;
        /// <summary>
        /// One field holds either value kind. The runtime type of the stored object tells which
        /// kind it is, and null means neither is set.
        /// </summary>
        protected ISimpleValueComplexValueChoice mSimpleValueComplexValueChoice;

        public VLinkComparamRef(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDescription GetDesc() { return mDesc; }
        public void SetDesc(VDescription iDesc) { mDesc = iDesc; }

        public ISimpleValueComplexValueChoice GetSimpleValueComplexValueChoice() { return mSimpleValueComplexValueChoice; }
        public void SetSimpleValueComplexValueChoice(ISimpleValueComplexValueChoice iSimpleValueComplexValueChoice) { mSimpleValueComplexValueChoice = iSimpleValueComplexValueChoice; }
        /// <summary>
        /// Checks only for null, so it tells that a value exists but not which kind.
        /// </summary>
        public bool HasSimpleValueComplexValueChoice() { return mSimpleValueComplexValueChoice != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLinkComparamRef(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDesc = CloneChild(mDesc);
            mSimpleValueComplexValueChoice = CloneChild(mSimpleValueComplexValueChoice);
        }
    }
}
