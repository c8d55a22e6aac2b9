/*
 * A positionable parameter fixed to one coded value, kept as a string, with an optional
 * DIAG-CODED-TYPE child.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element CODED-CONST.
    /// </summary>
    public class VCodedConst : VPositionableParam
    {
        protected string mCodedValue;
        protected VDiagCodedType mDiagCodedType;

        public VCodedConst(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetCodedValue() { return mCodedValue; }
        public void SetCodedValue(string iCodedValue) { mCodedValue = iCodedValue; }

        public VDiagCodedType GetDiagCodedType() { return mDiagCodedType; }
        public void SetDiagCodedType(VDiagCodedType iDiagCodedType) { mDiagCodedType = iDiagCodedType; }
        /// <summary>
        /// True when a DIAG-CODED-TYPE is set; the coded value string has no such check and is null
        /// until set.
        /// </summary>
        public bool HasDiagCodedType() { return mDiagCodedType != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCodedConst(this); }

        /// <summary>
        /// After the base class clones its own children, only the coded type goes through
        /// CloneChild. The coded value is an immutable string, so source and clone can share it,
        /// and assigning a new value to one does not reach the other.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCodedType = CloneChild(mDiagCodedType);
        }
    }
}
