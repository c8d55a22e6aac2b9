/*
 * Models a complex communication parameter that owns an optional physical default value and a
 * multiple-values flag. It answers the comparam choice by reporting that it is not a simple
 * comparam. Its clone step runs the base clone first and then passes the default value through
 * CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPLEX-COMPARAM.
    /// </summary>
    public class VComplexComparam : VBaseComparam, IComparamComplexComparamChoice
    {
        protected VComplexPhysicalDefaultValue mComplexPhysicalDefaultValue;
        protected bool mIsAllowMultipleValues;

        public VComplexComparam(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VComplexPhysicalDefaultValue GetComplexPhysicalDefaultValue() { return mComplexPhysicalDefaultValue; }
        public void SetComplexPhysicalDefaultValue(VComplexPhysicalDefaultValue iComplexPhysicalDefaultValue) { mComplexPhysicalDefaultValue = iComplexPhysicalDefaultValue; }

        /// <summary>
        /// The getter and setter share one name and differ only by the bool argument. The flag
        /// reads false until it is set.
        /// </summary>
        public bool IsAllowMultipleValues() { return mIsAllowMultipleValues; }
        public void IsAllowMultipleValues(bool iAllowMultipleValues) { mIsAllowMultipleValues = iAllowMultipleValues; }

        public bool IsComparam() { return false; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComplexComparam(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mComplexPhysicalDefaultValue = CloneChild(mComplexPhysicalDefaultValue);
        }
    }
}
