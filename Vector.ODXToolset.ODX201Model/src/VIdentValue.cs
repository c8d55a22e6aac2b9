/*
 * Holds an identification value's type and base member text, and each setter raises OnChanged. The
 * type starts at the last enum member, which ResetType restores, and the base member starts empty.
 * Only the OT_BaseMember string tag is parsed, and no child elements are accepted.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VIdentValue : VOdxElement
    {
        /**********************************************************************
         * Element        : Identification Value
         * Semantic       : This element describes the parameter value
         *                : used in Identification Description.
         *
         * ODX Version    : 2.0.1
         *
         * Description    : This element represents the IDENT-VALUE element of the ODX-Standard
         *********************************************************************/
        protected VIdentValue.VIdentValueType mType;
        /// <summary>
        /// SetBaseMember stores the result of ToValidXmlString rather than the raw string; the copy
        /// constructor copies the stored text as is.
        /// </summary>
        protected string mBaseMember;
        /// <summary>
        /// The last member, endIdentValueType, serves as the unset state in the constructor and
        /// ResetType.
        /// </summary>
        public enum VIdentValueType
        {
            IV_AUint32, IV_ABytefield, IV_AAsciistring, endIdentValueType
        }

        public VIdentValue(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());

            mType = VIdentValueType.endIdentValueType;
            mBaseMember = "";
        }

        /// <summary>
        /// Copies type and base member from the source without raising OnChanged.
        /// </summary>
        public VIdentValue(VIdentValue iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mBaseMember = iRhs.GetBaseMember();
            mType = iRhs.GetType();
        }

        public VIdentValue Clone(VOdxElement iParent)
        {
            return new VIdentValue(this, iParent);
        }

        #region mType
        /// <summary>
        /// Hides object.GetType. Through a VIdentValue reference this returns the enum; through an
        /// object reference, the runtime System.Type is returned instead.
        /// </summary>
        public VIdentValueType GetType()
        {
            return mType;
        }
        public void SetType(VIdentValueType iType)
        {
            mType = iType;
            OnChanged();
        }
        public void ResetType()
        {
            mType = VIdentValueType.endIdentValueType;
            OnChanged();
        }
        #endregion

        #region mBaseMember
        public string GetBaseMember()
        {
            return mBaseMember;
        }
        public void SetBaseMember(string iBaseMember)
        {
            mBaseMember = iBaseMember.ToValidXmlString();
            OnChanged();
        }
        #endregion

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitIdentValue(this);
        }

        override public bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            return false;
        }
        /// <summary>
        /// Only OT_BaseMember is taken, via SetBaseMember; other tags return false.
        /// </summary>
        override public bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_BaseMember:
                    {
                        SetBaseMember(iValue);
                        break;
                    }
                default: return false;
            }
            return true;
        }
    }
}
