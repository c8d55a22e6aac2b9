/*
 * A link to a data object property that also carries a termination value as a string. The target
 * DOP is optional, tested by HasDopBase, and goes through CloneChild after the base link's own
 * children when the reference is cloned.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DYN-END-DOP-REF.
    /// </summary>
    public class VDynEndDopRef : VOdxlink
    {
        protected VDopBase mDopBase;
        /// <summary>
        /// Stored as given; no parsing or check happens here.
        /// </summary>
        protected string mTerminationValue;

        public VDynEndDopRef(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDopBase GetDopBase() { return mDopBase; }
        public void SetDopBase(VDopBase iDopBase) { mDopBase = iDopBase; }
        public bool HasDopBase() { return mDopBase != null; }

        public string GetTerminationValue() { return mTerminationValue; }
        public void SetTerminationValue(string iTerminationValue) { mTerminationValue = iTerminationValue; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDynEndDopRef(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDopBase = CloneChild(mDopBase);
        }
    }
}
