/*
 * Defines a diag coded type carrying one length-key reference.
 */
namespace Vector.ODXToolset.ODX220Model
{
    public class VParamLengthInfoType : VDiagCodedType
    {
        protected VLengthKeyLink mLengthKeyRef;

        public VParamLengthInfoType(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VLengthKeyLink GetLengthKeyRef() { return mLengthKeyRef; }
        public void SetLengthKeyRef(VLengthKeyLink iLengthKeyRef) { mLengthKeyRef = iLengthKeyRef; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitParamLengthInfoType(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // Base step first so VDiagCodedType's own children are handled; the length-key
            // reference is copied when it is a VOdxElement, and null stays null.
            mLengthKeyRef = CloneChild(mLengthKeyRef);
        }
    }
}
