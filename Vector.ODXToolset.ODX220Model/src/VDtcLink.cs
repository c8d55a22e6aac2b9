/*
 * Stands for a trouble code given by reference: it keeps the link and, once set, the target VDtc.
 * As an IDtcProxy it reports itself as the reference with IsDtc false, the opposite of VDtc.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a DTC, held as an ODXLINK or SNREF.
    /// </summary>
    public class VDtcLink : VOdxElement, IDtcProxy
    {
        protected VDtc mDtc;
        protected ILink mLink;

        public VDtcLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDtc GetDtc() { return mDtc; }
        public void SetDtc(VDtc iDtc) { mDtc = iDtc; }
        public bool HasDtc() { return mDtc != null; }

        public ILink GetLink() { return mLink; }
        public void SetLink(ILink iLink) { mLink = iLink; }
        public bool HasLink() { return mLink != null; }

        public VDtc GetAsDtc() { return null; }

        public VDtcLink GetAsDtcRef() { return this; }

        public bool IsDtc() { return false; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDtcLink(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // Only mLink goes through CloneChild; mDtc is not passed to it.
            mLink = CloneChild(mLink);
        }
    }
}
