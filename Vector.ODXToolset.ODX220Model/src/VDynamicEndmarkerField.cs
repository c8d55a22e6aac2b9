/*
 * A field whose end is described by a DYN-END-DOP-REF reference kept in mDataObjectPropRef; that
 * reference is null until set and goes through CloneChild after VField's own children when the
 * field is cloned.
 */
namespace Vector.ODXToolset.ODX220Model
{
    public class VDynamicEndmarkerField : VField
    {
        protected VDynEndDopRef mDataObjectPropRef;

        public VDynamicEndmarkerField(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDynEndDopRef GetDataObjectPropRef() { return mDataObjectPropRef; }
        public void SetDataObjectPropRef(VDynEndDopRef iDataObjectPropRef) { mDataObjectPropRef = iDataObjectPropRef; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDynamicEndmarkerField(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDataObjectPropRef = CloneChild(mDataObjectPropRef);
        }
    }
}
