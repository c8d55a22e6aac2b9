/*
 * A COMPARAM-REF built on VOdxlink that adds an optional description, SNREF children for a
 * protocol and a protocol stack, and an optional value held as ISimpleValueComplexValueChoice.
 * Only the value has a Has check; the other three are null until set, so callers must check them.
 * CloneChildren first lets VOdxlink clone what it owns, then replaces all four fields with their
 * CloneChild results in declaration order.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPARAM-REF.
    /// </summary>
    public class VComparamRef : VOdxlink
    {
        protected VDescription mDesc;
        protected VProtocolLink mProtocolSnref;
        protected VProtStackLink mProtStackSnref;
        protected ISimpleValueComplexValueChoice mSimpleValueComplexValueChoice;

        public VComparamRef(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDescription GetDesc() { return mDesc; }
        public void SetDesc(VDescription iDesc) { mDesc = iDesc; }

        public VProtocolLink GetProtocolSnref() { return mProtocolSnref; }
        public void SetProtocolSnref(VProtocolLink iProtocolSnref) { mProtocolSnref = iProtocolSnref; }

        public VProtStackLink GetProtStackSnref() { return mProtStackSnref; }
        public void SetProtStackSnref(VProtStackLink iProtStackSnref) { mProtStackSnref = iProtStackSnref; }

        public ISimpleValueComplexValueChoice GetSimpleValueComplexValueChoice() { return mSimpleValueComplexValueChoice; }
        public void SetSimpleValueComplexValueChoice(ISimpleValueComplexValueChoice iSimpleValueComplexValueChoice) { mSimpleValueComplexValueChoice = iSimpleValueComplexValueChoice; }
        /// <summary>
        /// True once a simple or complex value object is set; setting null makes it false again.
        /// </summary>
        public bool HasSimpleValueComplexValueChoice() { return mSimpleValueComplexValueChoice != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComparamRef(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDesc = CloneChild(mDesc);
            mProtocolSnref = CloneChild(mProtocolSnref);
            mProtStackSnref = CloneChild(mProtStackSnref);
            mSimpleValueComplexValueChoice = CloneChild(mSimpleValueComplexValueChoice);
        }
    }
}
