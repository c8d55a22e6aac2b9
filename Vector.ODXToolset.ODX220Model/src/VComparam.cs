/*
 * A COMPARAM that adds a data-object-property link and a physical default value, kept as a string,
 * to VBaseComparam, and that can fill an IComparamComplexComparamChoice slot.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// A communication parameter that other elements can link to.
    /// </summary>
    public class VComparam : VBaseComparam, IComparamComplexComparamChoice
    {
        protected VDataObjectPropLink mDataObjectPropRef;
        protected string mPhysicalDefaultValue;

        public VComparam(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDataObjectPropLink GetDataObjectPropRef() { return mDataObjectPropRef; }
        public void SetDataObjectPropRef(VDataObjectPropLink iDataObjectPropRef) { mDataObjectPropRef = iDataObjectPropRef; }

        public string GetPhysicalDefaultValue() { return mPhysicalDefaultValue; }
        public void SetPhysicalDefaultValue(string iPhysicalDefaultValue) { mPhysicalDefaultValue = iPhysicalDefaultValue; }

        /// <summary>
        /// Returns true for every VComparam instance without checking any field.
        /// </summary>
        public bool IsComparam() { return true; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComparam(this); }

        /// <summary>
        /// Only the data-object-property link goes through CloneChild, after the base class; the
        /// default value string is not handled here.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDataObjectPropRef = CloneChild(mDataObjectPropRef);
        }
    }
}
