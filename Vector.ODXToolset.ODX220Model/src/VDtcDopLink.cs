namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a DTC-DOP, held as an ODXLINK or SNREF.
    /// </summary>
    public class VDtcDopLink : VOdxElement
    {
        protected VDtcDop mDtcDop;

        public VDtcDopLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDtcDop GetDtcDop() { return mDtcDop; }
        public void SetDtcDop(VDtcDop iDtcDop) { mDtcDop = iDtcDop; }
        public bool HasDtcDop() { return mDtcDop != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDtcDopLink(this); }
    }
}
