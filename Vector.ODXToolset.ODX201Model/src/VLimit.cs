using System;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// This class represents the limit tag in the odx-data model
    /// </summary>
    [Serializable]
    public class VLimit : VOdxElement
    {
        #region protected member
        /// <summary>
        /// Contains if the Limit is opened or closed.
        /// </summary>
        protected VIntervalType mIntervalType;

        /// <summary>
        /// Contains the name of the DOP referenced by baseMember.
        /// </summary>
        protected string mBaseMember;

        #endregion

        #region public functions
        /// <summary>
        /// This is the standard constructor
        /// </summary>
        public VLimit(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            // A newly created limit is closed by default and has an empty base member.
            mIntervalType = VIntervalType.IT_Closed;
            mBaseMember = "";
        }
        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="rhs"></param>
        public VLimit(VLimit iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mBaseMember = iRhs.GetBaseMember();
            mIntervalType = iRhs.GetIntervalType();
        }

        public VLimit Clone(VOdxElement iParent)
        {
            return new VLimit(this, iParent);
        }
        /// <summary>
        /// This function returns the interval type of the limit.
        /// </summary>
        /// <returns>the interval type of the limit.</returns>
        public VIntervalType GetIntervalType()
        {
            return mIntervalType;
        }
        /// <summary>
        /// This procedure sets the interval type.
        /// </summary>
        /// <param name="intervalType">the interval type</param>
        public void SetIntervalType(VIntervalType iIntervalType)
        {
            mIntervalType = iIntervalType;
            OnChanged();
        }
        /// <summary>
        /// This procedure resets the interval type.
        /// </summary>
        public void ResetIntervalType()
        {
            // Resetting stores the endIntervalType sentinel rather than the IT_Closed default.
            mIntervalType = VIntervalType.endIntervalType;
            OnChanged();
        }

        /// <summary>
        /// This function returns the name of the referenced DOP.
        /// </summary>
        /// <returns>the name of the referenced dop.</returns>
        public string GetBaseMember()
        {
            return mBaseMember;
        }
        /// <summary>
        /// This procedure sets the name of the referenced DOP.
        /// </summary>
        /// <param name="baseMember">the name of the referenced DOP</param>
        public void SetBaseMember(string iBaseMember)
        {
            mBaseMember = iBaseMember;
            OnChanged();
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitLimit(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            return false;
        }

        public override bool HandleString(VOdxTagEnum iTagEnum, String iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_BaseMember:
                    SetBaseMember(iValue);
                    break;

                default:
                    // Returning false tells the caller this element did not consume the tag.
                    return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// endIntervalType comes after the real values and is the reset value, not a real interval
        /// type.
        /// </summary>
        public enum VIntervalType
        {
            IT_Open,
            IT_Closed,
            IT_Infinite,
            endIntervalType
        };
    }
}
