/*
 * Joins a DTC-DOP reference and a DTC short-name reference in one qualified element; both are null
 * until set, and a clone passes each through CloneChild after the base class handles its own
 * children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DTC-CONNECTOR.
    /// </summary>
    public class VDtcConnector : VQualified
    {
        /// <summary>
        /// Neither reference has a Has method, so callers test the Get results for null.
        /// </summary>
        protected VDtcDopLink mDtcDopRef;
        protected VDtcLink mDtcSnref;

        public VDtcConnector(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDtcDopLink GetDtcDopRef() { return mDtcDopRef; }
        public void SetDtcDopRef(VDtcDopLink iDtcDopRef) { mDtcDopRef = iDtcDopRef; }

        public VDtcLink GetDtcSnref() { return mDtcSnref; }
        public void SetDtcSnref(VDtcLink iDtcSnref) { mDtcSnref = iDtcSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDtcConnector(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDtcDopRef = CloneChild(mDtcDopRef);
            mDtcSnref = CloneChild(mDtcSnref);
        }
    }
}
