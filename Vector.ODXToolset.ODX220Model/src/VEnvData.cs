/*
 * Models an ENV-DATA element as a basic structure that also holds one choice object for its DTC
 * values, typed only by the IAllValueDtcValuesChoice interface. The setter stores whatever
 * concrete object it is given. CloneChildren lets the base class handle its children first and
 * then replaces the choice with the result of CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ENV-DATA.
    /// </summary>
    public class VEnvData : VBasicStructure
    {
        protected IAllValueDtcValuesChoice mAllValueDtcValuesChoice;

        public VEnvData(VOdxElement iParent)
            : base(iParent)
        {
        }

        public IAllValueDtcValuesChoice GetAllValueDtcValuesChoice() { return mAllValueDtcValuesChoice; }
        public void SetAllValueDtcValuesChoice(IAllValueDtcValuesChoice iAllValueDtcValuesChoice) { mAllValueDtcValuesChoice = iAllValueDtcValuesChoice; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEnvData(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mAllValueDtcValuesChoice = CloneChild(mAllValueDtcValuesChoice);
        }
    }
}
