/*
 * Describes the physical-to-internal direction of a computation method, with the same shape as the
 * opposite direction. It holds an optional default value and one scales-or-program-code choice
 * object, and both are passed through CloneChild when the object is cloned.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPU-PHYS-TO-INTERNAL.
    /// </summary>
    public class VCompuPhysToInternal : VOdxElement
    {
        protected VCompuDefaultValue mCompuDefaultValue;
        /// <summary>
        /// A VCompuScaleCollection stored here answers GetAsProgCode with null.
        /// HasCompuScalesProgCodeChoice only tells whether anything is stored.
        /// </summary>
        protected ICompuScalesProgCodeChoice mCompuScalesProgCodeChoice;

        public VCompuPhysToInternal(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// A null return means there is no default value, since there is no separate Has check for
        /// it.
        /// </summary>
        public VCompuDefaultValue GetCompuDefaultValue() { return mCompuDefaultValue; }
        public void SetCompuDefaultValue(VCompuDefaultValue iCompuDefaultValue) { mCompuDefaultValue = iCompuDefaultValue; }

        public ICompuScalesProgCodeChoice GetCompuScalesProgCodeChoice() { return mCompuScalesProgCodeChoice; }
        public void SetCompuScalesProgCodeChoice(ICompuScalesProgCodeChoice iCompuScalesProgCodeChoice) { mCompuScalesProgCodeChoice = iCompuScalesProgCodeChoice; }
        public bool HasCompuScalesProgCodeChoice() { return mCompuScalesProgCodeChoice != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompuPhysToInternal(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mCompuDefaultValue = CloneChild(mCompuDefaultValue);
            mCompuScalesProgCodeChoice = CloneChild(mCompuScalesProgCodeChoice);
        }
    }
}
