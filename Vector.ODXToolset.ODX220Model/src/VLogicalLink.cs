/*
 * Abstract base for logical-link elements. It holds five references: to a base variant, a
 * functional group, a physical vehicle link, a protocol and a protocol stack. Each is a plain
 * field with a getter and a setter but no presence check, so callers must test for null
 * themselves. CloneChildren lets the base class clone its own children first, then runs each of
 * the five references through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Base for logical links.
    /// </summary>
    public abstract class VLogicalLink : VQualified
    {
        protected VBaseVariantLink mBaseVariantRef;
        protected VFunctionalGroupLink mFunctionalGroupRef;
        protected VPhysicalVehicleLinkLink mPhysicalVehicleLinkRef;
        protected VProtocolLink mProtocolRef;
        /// <summary>
        /// Unlike the four fields above it, which are named as REF references, this one is named as
        /// an SNREF.
        /// </summary>
        protected VProtStackLink mProtStackSnref;

        public VLogicalLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VBaseVariantLink GetBaseVariantRef() { return mBaseVariantRef; }
        public void SetBaseVariantRef(VBaseVariantLink iBaseVariantRef) { mBaseVariantRef = iBaseVariantRef; }

        public VFunctionalGroupLink GetFunctionalGroupRef() { return mFunctionalGroupRef; }
        public void SetFunctionalGroupRef(VFunctionalGroupLink iFunctionalGroupRef) { mFunctionalGroupRef = iFunctionalGroupRef; }

        public VPhysicalVehicleLinkLink GetPhysicalVehicleLinkRef() { return mPhysicalVehicleLinkRef; }
        public void SetPhysicalVehicleLinkRef(VPhysicalVehicleLinkLink iPhysicalVehicleLinkRef) { mPhysicalVehicleLinkRef = iPhysicalVehicleLinkRef; }

        public VProtocolLink GetProtocolRef() { return mProtocolRef; }
        public void SetProtocolRef(VProtocolLink iProtocolRef) { mProtocolRef = iProtocolRef; }

        public VProtStackLink GetProtStackSnref() { return mProtStackSnref; }
        public void SetProtStackSnref(VProtStackLink iProtStackSnref) { mProtStackSnref = iProtStackSnref; }

        internal override void CloneChildren()
        {
            // This runs before the five link fields are reassigned, so the base children are
            // cloned first and the link fields after.
            base.CloneChildren();
            mBaseVariantRef = CloneChild(mBaseVariantRef);
            mFunctionalGroupRef = CloneChild(mFunctionalGroupRef);
            mPhysicalVehicleLinkRef = CloneChild(mPhysicalVehicleLinkRef);
            mProtocolRef = CloneChild(mProtocolRef);
            mProtStackSnref = CloneChild(mProtStackSnref);
        }
    }
}
