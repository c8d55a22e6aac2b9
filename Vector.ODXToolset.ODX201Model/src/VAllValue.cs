namespace Vector.ODXToolset.ODX201Model
{
    using System;

    /// <summary>
    /// AllVals class
    /// </summary>
    [Serializable]
    public class VAllValue : VOdxElement, IAllValueDtcValuesChoice
    {
        //--------------------------------------------------------------------
        // <public>

        /// <summary>
        /// VAllValue constructor
        /// </summary>
        /// <param name="iOdxElement">ODX element of element being copied</param>
        /// <param name="iOdxTagEnum">ODX tag enum value</param>
        public VAllValue(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            :
            base(iOdxElement)
        {
            // Ensure that this object has the correct tag </ALL-VALUE>
            SetOdxTag(iOdxTagEnum);
            // The new node takes the root element of the element passed in.
            SetRootElement(iOdxElement.GetRootElement());
        }

        //-------------------------------------------------------------------

        public VAllValue(VAllValue iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
        }

        public VAllValue Clone(VOdxElement iParent)
        {
            return new VAllValue(this, iParent);
        }

        public IAllValueDtcValuesChoice CloneAllValueDtcValuesChoice(VOdxElement iParent)
        {
            // The copy stays an all-values choice when cloned through the interface.
            return Clone(iParent);
        }

        /// <summary>
        /// ODX element visitor
        /// </summary>
        /// <param name="visitor">visitor</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitAllValue(this);
        }

        public bool IsAllValue()
        {
            return true;
        }

        public VAllValue GetAsAllValue()
        {
            return this;
        }

        public bool IsDtcValues()
        {
            return false;
        }

        public VIntCollection GetAsDtcValues()
        {
            // This is the all-values choice, so there is never a list of fault code values;
            // callers should check IsDtcValues before using the result.
            return null;
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // Every tag is declined, whatever element comes with it.
            return false;
        }
    }
}
