/*
 * Represents a data-format element: a choice from the nested VDataformatSelection enum plus a
 * base-member string. The selection starts at endDataformatSelection, and ResetSelection returns
 * it there, so that is the value an unset selection reads as. Only the base member is taken from
 * parsed text, and child elements are refused. Each setter raises OnChanged.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDataformat : VOdxElement
    {
        #region Construction and Destruction

        /// <summary>
        /// A new element holds endDataformatSelection and an empty base member.
        /// </summary>
        public VDataformat(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mSelection = VDataformatSelection.endDataformatSelection;
            mBaseMember = "";
        }

        /// <summary>
        /// Both values are read through the source's getters and written to the fields without
        /// OnChanged.
        /// </summary>
        public VDataformat(VDataformat iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mBaseMember = iRhs.GetBaseMember();
            mSelection = iRhs.GetSelection();
        }

        #endregion

        public VDataformat Clone(VOdxElement iParent)
        {
            return new VDataformat(this, iParent);
        }

        public VDataformatSelection GetSelection()
        {
            return mSelection;

        }

        public void SetSelection(VDataformatSelection iSelection)
        {
            mSelection = iSelection;
            OnChanged();
        }

        /// <summary>
        /// Restores the constructor's default and raises OnChanged.
        /// </summary>
        public void ResetSelection()
        {
            mSelection = VDataformatSelection.endDataformatSelection;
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
            visitor.VisitDataformat(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum,
         VOdxElement iElement)
        {
            return false;
        }

        /// <summary>
        /// Text under OT_BaseMember goes to SetBaseMember; every other tag returns false.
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

        #region Inner Types

        /// <summary>
        /// The last member is the value held when no selection has been set.
        /// </summary>
        public enum VDataformatSelection
        {
            DS_IntelHex,
            DS_MotorolaS,
            DS_Binary,
            endDataformatSelection
        }

        #endregion

        protected VDataformatSelection mSelection;
        protected string mBaseMember;
    }
}
