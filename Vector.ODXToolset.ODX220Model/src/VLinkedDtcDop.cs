/*
 * Holds one LINKED-DTC-DOP with an optional reference to a DTC DOP. The reference is null until
 * SetDtcDopRef is called, and HasDtcDopRef reports whether one is set. CloneChildren clones the
 * base children first, then passes the reference through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element LINKED-DTC-DOP.
    /// </summary>
    public class VLinkedDtcDop : VOdxElement
    {
        protected VDtcDopLink mDtcDopRef;

        public VLinkedDtcDop(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDtcDopLink GetDtcDopRef() { return mDtcDopRef; }
        public void SetDtcDopRef(VDtcDopLink iDtcDopRef) { mDtcDopRef = iDtcDopRef; }
        public bool HasDtcDopRef() { return mDtcDopRef != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLinkedDtcDop(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDtcDopRef = CloneChild(mDtcDopRef);
        }
    }
}
