/*
 * Models company document information: an optional reference to company data, an optional
 * reference to a team member, a list of special data groups and an optional document label with
 * its own presence flag. During parsing, HandleTag and HandleString pass child elements and text
 * to the setters, and each setter raises OnChanged. Before storing a new reference, a setter
 * unlinks the old ODX link from the object it points to, so that object's reference list keeps no
 * stale entry. The copy constructor clones both references and the group list under the new
 * object.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VCompanyDocInfo
        : VOdxElement
    {
        /// <summary>
        /// Null until a COMPANY-DATA-REF is set; HasCompanyDataRef tests this field.
        /// </summary>
        protected VCompanyDataLink mCompanyDataRef;

        protected VTeamMemberLink mTeamMemberRef;

        protected VSdgCollection mSdgCollection;

        /// <summary>
        /// Presence is kept apart from mDocLabel, so ResetDocLabel can mark the label absent
        /// without touching the stored string.
        /// </summary>
        protected bool mHasDocLabel;

        protected string mDocLabel;

        public VCompanyDocInfo(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            // The group list always exists, even when empty, so SdgCollection never returns null.
            mSdgCollection = new VSdgCollection(this);
            mHasDocLabel = false;
        }

        public VCompanyDocInfo(VCompanyDocInfo iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mDocLabel = iRhs.GetDocLabel();
            mHasDocLabel = iRhs.HasDocLabel();

            mSdgCollection = new VSdgCollection(iRhs.SdgCollection(),
                this);

            if (iRhs.HasCompanyDataRef())
            {
                // Clone(this) gives the copied link the new object as parent instead of sharing
                // the original link.
                this.mCompanyDataRef = iRhs.GetCompanyDataRef().Clone(this);
            }

            if (iRhs.HasTeamMemberRef())
            {
                this.mTeamMemberRef = iRhs.GetTeamMemberRef().Clone(this);
            }
        }

        public VCompanyDocInfo Clone(VOdxElement iParent)
        {
            return new VCompanyDocInfo(this, iParent);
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
                // Only an ODX link that has already resolved to a target has a reference entry to
                // remove.
                if (this.mCompanyDataRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable cachedReferecencable = this.mCompanyDataRef.GetLink().GetAsOdxlink().GetReferencable();
                    cachedReferecencable.References().Remove(cachedLink);
                }
            }

            // Null is accepted and makes HasCompanyDataRef return false.
            mCompanyDataRef = iCompanyDataRef;
            this.OnChanged();
        }

        public bool HasCompanyDataRef()
        {
            return !(mCompanyDataRef == null);
        }

        public VTeamMemberLink GetTeamMemberRef()
        {
            return mTeamMemberRef;
        }

        public void SetTeamMemberRef(VTeamMemberLink iTeamMemberRef)
        {
            // drop chached reference from old link
            if (this.mTeamMemberRef != null
                && this.mTeamMemberRef.HasLink()
                && this.mTeamMemberRef.GetLink().IsOdxlink())
            {
                VOdxlink cachedLink = this.mTeamMemberRef.GetLink().GetAsOdxlink();
                // Same detaching as for the company data reference, applied to the old team member
                // link.
                if (this.mTeamMemberRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable cachedReferecencable = this.mTeamMemberRef.GetLink().GetAsOdxlink().GetReferencable();
                    cachedReferecencable.References().Remove(cachedLink);
                }
            }

            mTeamMemberRef = iTeamMemberRef;
            this.OnChanged();
        }

        public bool HasTeamMemberRef()
        {
            return !(mTeamMemberRef == null);
        }

        public VSdgCollection SdgCollection()
        {
            return mSdgCollection;
        }

        public bool HasSdgCollection()
        {
            // True only when at least one group has been added; an empty collection counts as
            // absent.
            return mSdgCollection.Count() > 0;
        }

        public string GetDocLabel()
        {
            return mDocLabel;
        }

        public void SetDocLabel(string iDocLabel)
        {
            // Passing null clears the presence flag, so SetDocLabel(null) has the same effect on
            // HasDocLabel as ResetDocLabel.
            mHasDocLabel = iDocLabel != null;
            mDocLabel = iDocLabel;
            this.OnChanged();
        }

        public bool HasDocLabel()
        {
            return mHasDocLabel;
        }

        public void ResetDocLabel()
        {
            // GetDocLabel still returns the earlier string after this call; only HasDocLabel
            // changes.
            this.mHasDocLabel = false;
            this.OnChanged();
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitCompanyDocInfo(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // A child of the wrong type returns false, which tells the caller the tag was not
            // consumed.
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_CompanyDataRef:
                {
                    VCompanyDataLink element = iElement as VCompanyDataLink;
                    if (element == null)
                    {
                        return false;
                    }
                    this.SetCompanyDataRef(element as VCompanyDataLink);
                    break;
                }
                case VOdxTagEnum.OT_TeamMemberRef:
                {
                    VTeamMemberLink element = iElement as VTeamMemberLink;
                    if (element == null)
                    {
                        return false;
                    }
                    this.SetTeamMemberRef(element as VTeamMemberLink);
                    break;
                }

                default:
                    // Any other tag is left for the caller to handle.
                    return false;
            }
            return true;
        }

        public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            switch (iTagEnum)
            {
                // DOC-LABEL text is the only string this element accepts.
                case VOdxTagEnum.OT_DocLabel:
                    SetDocLabel(iValue);
                    break;

                default:
                    return false;
            }
            return true;
        }
    }
}
