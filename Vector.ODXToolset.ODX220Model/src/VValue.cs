/*
 * Models a parameter with an owned link to a data object property and an optional physical default
 * value kept as text. Accept routes to VisitValue, and CloneChildren clones the link after the
 * base class has cloned its own children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Parameter that carries a fixed value.
    /// </summary>
    public class VValue : VPositionableParam
    {
        protected VDopBaseLink mDopBaseLink;
        protected string mPhysicalDefaultValue;

        public VValue(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDopBaseLink GetDopBaseLink() { return mDopBaseLink; }
        public void SetDopBaseLink(VDopBaseLink iDopBaseLink) { mDopBaseLink = iDopBaseLink; }

        public string GetPhysicalDefaultValue() { return mPhysicalDefaultValue; }
        public void SetPhysicalDefaultValue(string iPhysicalDefaultValue) { mPhysicalDefaultValue = iPhysicalDefaultValue; }
        /// <summary>
        /// Presence is tested against null only, so the value counts as present after any non-null
        /// set; SetPhysicalDefaultValue(null) clears it.
        /// </summary>
        public bool HasPhysicalDefaultValue() { return mPhysicalDefaultValue != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitValue(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDopBaseLink = CloneChild(mDopBaseLink);
        }
    }
}
