/*
 * Models company revision information: an optional reference to company data, plus a revision
 * label and a state, each with its own presence flag. Parsed children arrive through HandleTag and
 * text through HandleString; both call the setters, which raise OnChanged. Replacing the company
 * data reference first removes the old ODX link from its target's reference list. The copy
 * constructor copies the strings and flags and clones the reference under the new object.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VCompanyRevisionInfo
        : VOdxElement
    {
        protected VCompanyDataLink mCompanyDataRef;

        /// <summary>
        /// Presence flags are kept apart from the strings, so the Reset methods can mark a value
        /// absent while the string stays stored.
        /// </summary>
        protected bool mHasState;

        protected bool mHasRevisionLabel;

        protected string mRevisionLabel;

        protected string mState;


        public VCompanyRevisionInfo(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mHasState = false;
            mHasRevisionLabel = false;
        }

        public VCompanyRevisionInfo(VCompanyRevisionInfo iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mRevisionLabel = iRhs.GetRevisionLabel();
            mHasRevisionLabel = iRhs.HasRevisionLabel();
            mState = iRhs.GetState();
            mHasState = iRhs.HasState();

            // The reference is cloned with this object as parent; when iRhs has none, this one
            // stays null as well.
            if (iRhs.HasCompanyDataRef())
            {
                this.mCompanyDataRef = iRhs.GetCompanyDataRef().Clone(this);
            }
        }

        public VCompanyRevisionInfo Clone(VOdxElement iParent)
        {
            return new VCompanyRevisionInfo(this, iParent);
        }

        public VCompanyDataLink GetCompanyDataRef()
        {
            return mCompanyDataRef;
        }

        public void SetCompanyDataRef(VCompanyDataLink iCompanyDataRef)
        {
            // drop chached reference from old link
            if (this.mCompanyDataRef != null
                && this.mCompanyDataRef.HasLink()
                && this.mCompanyDataRef.GetLink().IsOdxlink())
            {
                VOdxlink cachedLink = this.mCompanyDataRef.GetLink().GetAsOdxlink();
                // Only a resolved ODX link is listed in its target's References, so only then is
                // there an entry to remove.
                if (this.mCompanyDataRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable cachedReferecencable = this.mCompanyDataRef.GetLink().GetAsOdxlink().GetReferencable();
                    cachedReferecencable.References().Remove(cachedLink);
                }
            }

            // Null is accepted and leaves HasCompanyDataRef false.
            mCompanyDataRef = iCompanyDataRef;
            this.OnChanged();
        }

        public bool HasCompanyDataRef()
        {
            return !(mCompanyDataRef == null);
        }

        public string GetRevisionLabel()
        {
            return mRevisionLabel;
        }

        public void SetRevisionLabel(string iRevisionLabel)
        {
            // Setting null marks the label absent, just as ResetRevisionLabel does.
            mHasRevisionLabel = iRevisionLabel != null;
            mRevisionLabel = iRevisionLabel;
            this.OnChanged();
        }

        public bool HasRevisionLabel()
        {
            return mHasRevisionLabel;
        }

        public void ResetRevisionLabel()
        {
            // Only the flag is cleared; GetRevisionLabel still returns the old string.
            this.mHasRevisionLabel = false;
            this.OnChanged();
        }

        public string GetState()
        {
            return mState;
        }

        public void SetState(string iState)
        {
            // Setting null marks the state absent.
            mHasState = iState != null;
            mState = iState;
            this.OnChanged();
        }

        public bool HasState()
        {
            return mHasState;
        }

        public void ResetState()
        {
            // GetState keeps returning the stored string while HasState reports false.
            this.mHasState = false;
            this.OnChanged();
        }


        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitCompanyRevisionInfo(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_CompanyDataRef:
                {
                    // A COMPANY-DATA-REF child of another type returns false, so the caller knows
                    // it was not taken.
                    VCompanyDataLink element = iElement as VCompanyDataLink;
                    if (element == null)
                    {
                        return false;
                    }
                    this.SetCompanyDataRef(element as VCompanyDataLink);
                    break;
                }
                default:
                    return false;
            }
            return true;
        }

        public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            // REVISION-LABEL and STATE are the only strings accepted; a null value clears the
            // matching flag.
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_RevisionLabel:
                    SetRevisionLabel(iValue);
                    break;
                case VOdxTagEnum.OT_State:
                    SetState(iValue);
                    break;
                default:
                    return false;
            }
            return true;
        }
    }
}
