/*
 * Adds a data object property link and a constant physical value to a positionable parameter; the
 * link goes through CloneChild on cloning, and the value, held as a string, is shared.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element PHYS-CONST.
    /// </summary>
    public class VPhysConst : VPositionableParam
    {
        protected VDataObjectPropLink mDataObjectPropLink;
        protected string mPhysConstantValue;

        public VPhysConst(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDataObjectPropLink GetDataObjectPropLink() { return mDataObjectPropLink; }
        public void SetDataObjectPropLink(VDataObjectPropLink iDataObjectPropLink) { mDataObjectPropLink = iDataObjectPropLink; }

        public string GetPhysConstantValue() { return mPhysConstantValue; }
        /// <summary>
        /// The value stays text; no parsing or range check happens here.
        /// </summary>
        public void SetPhysConstantValue(string iPhysConstantValue) { mPhysConstantValue = iPhysConstantValue; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPhysConst(this); }

        internal override void CloneChildren()
        {
            // Base step first, so children of the base classes are handled before the link.
            base.CloneChildren();
            mDataObjectPropLink = CloneChild(mDataObjectPropLink);
        }
    }
}
