/*
 * Holds one modification entry of the ODX model: a change text and an optional reason. It is
 * filled during parsing through HandleString and copied through the copy constructor and Clone.
 * Every setter calls OnChanged. The reason has its own presence flag, so an absent reason can be
 * told apart from a stored text.
 */
using System;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VModification : VOdxElement
    {
        protected bool mHasReason;
        protected String mChange;
        protected String mReason;

        public VModification(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            // The reason starts as absent. mChange and mReason stay null until a setter or
            // HandleString assigns them.
            mHasReason = false;
        }

        public VModification(VModification iRhs, VOdxElement iParent)
            : base (iRhs, iParent)
        {
            this.mChange = iRhs.GetChange();
            this.mReason = iRhs.GetReason();
            this.mHasReason = iRhs.HasReason();
        }

        public VModification Clone(VOdxElement iParent)
        {
            return new VModification(this,iParent);
        }

        public String GetChange() { return mChange; }

        public void SetChange(String iChange) { mChange = iChange; OnChanged(); }

        public String GetReason() { return mReason; }

        public void SetReason(String iReason)
        {
            // Passing null clears the presence flag, so SetReason(null) affects the flag the same
            // way ResetReason does, but it also drops the stored text.
            if (iReason != null) { mHasReason = true; }
            else
            {
                mHasReason = false;
            }
            mReason = iReason;
            OnChanged();
        }

        public bool HasReason() { return mHasReason; }

        public void ResetReason()
        {
            // Only the flag is cleared and mReason keeps its old text, so GetReason can still
            // return it while HasReason reports false.
            mHasReason = false;
            OnChanged();
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitModification(this);
        }

        public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            return false;
        }

        /// <summary>
        /// Returns true only for the change and reason tags. Any other tag returns false without
        /// setting anything, so the caller can route it elsewhere.
        /// </summary>
        public override Boolean HandleString(VOdxTagEnum iTagEnum, String iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Change:
                    SetChange(iValue);
                    break;
                case VOdxTagEnum.OT_Reason:
                    SetReason(iValue);
                    break;
                default:
                    return false;
            }
            return true;
        }
    }
}
