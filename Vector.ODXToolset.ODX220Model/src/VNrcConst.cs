/*
 * Positionable parameter for NRC-CONST that holds a list of coded-value strings and an optional
 * coded type. The list is created in the constructor with this element as parent, so CodedValues()
 * is never null and callers add to it directly. The coded type is null until set, as
 * HasDiagCodedType reports. Cloning passes both through CloneChild after the base clone.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element NRC-CONST.
    /// </summary>
    public class VNrcConst : VPositionableParam
    {
        protected VStringCollection mCodedValues;
        protected VDiagCodedType mDiagCodedType;

        public VNrcConst(VOdxElement iParent)
            : base(iParent)
        {
            mCodedValues = new VStringCollection(this);
        }

        public VStringCollection CodedValues() { return mCodedValues; }

        public VDiagCodedType GetDiagCodedType() { return mDiagCodedType; }
        public void SetDiagCodedType(VDiagCodedType iDiagCodedType) { mDiagCodedType = iDiagCodedType; }
        public bool HasDiagCodedType() { return mDiagCodedType != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNrcConst(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mCodedValues = CloneChild(mCodedValues);
            mDiagCodedType = CloneChild(mDiagCodedType);
        }
    }
}
