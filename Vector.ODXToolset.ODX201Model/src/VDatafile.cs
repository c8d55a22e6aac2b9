/*
 * Represents a data-file element as a base-member string plus a late-bound flag. Both are stored
 * directly, and every change raises OnChanged. Only the base member comes from parsed text,
 * through HandleString; all child elements are refused.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDatafile : VOdxElement
    {
        #region Construction and Destruction

        /// <summary>
        /// Defaults to not late-bound with an empty base member.
        /// </summary>
        public VDatafile(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mLateboundDatafile = false;
            mBaseMember = "";
        }

        /// <summary>
        /// Copies both values from iRhs straight into the fields, so no OnChanged fires.
        /// </summary>
        public VDatafile(VDatafile iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mBaseMember = iRhs.GetBaseMember();
            mLateboundDatafile = iRhs.IsLateboundDatafile();
        }

        #endregion

        public VDatafile Clone(VOdxElement iParent)
        {
            return new VDatafile(this, iParent);
        }

        public bool IsLateboundDatafile()
        {
            return mLateboundDatafile;
        }

        /// <summary>
        /// Setter overload that shares the getter's name; it raises OnChanged even when the value
        /// is unchanged.
        /// </summary>
        public void IsLateboundDatafile(bool iLateboundDatafile)
        {
            mLateboundDatafile = iLateboundDatafile;
            OnChanged();
        }

        public string GetBaseMember()
        {
            return mBaseMember;
        }

        public void SetBaseMember(string iBaseMember)
        {
            mBaseMember = iBaseMember;
            OnChanged();
        }

        #region VOdxElement MemberFunctions

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDatafile(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum,
         VOdxElement iElement)
        {
            return false;
        }

        /// <summary>
        /// Only OT_BaseMember is accepted; any other text tag returns false.
        /// </summary>
        public override bool HandleString(VOdxTagEnum iTagEnum,
         string iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_BaseMember:
                    SetBaseMember(iValue);
                    break;
                default:
                    return false;
            }
            return true;
        }

        #endregion

        protected bool mLateboundDatafile;
        protected string mBaseMember;
    }
}
