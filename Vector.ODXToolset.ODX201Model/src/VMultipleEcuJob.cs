/*
 * Represents one multiple-ECU job. It is a qualified, referencable element with an ID, an optional
 * semantic, OID and security access level, and flags for executability and reduced results. It
 * also has optional admin data and audience, plus collections of links, parameters, program codes
 * and special data groups. The constructor creates every collection empty with this job as parent,
 * and the copy constructor deep-copies them and clones the optional children. The child setters
 * call OnChanged and, in edit mode, unregister the old child and register the new one. Parsing of
 * child elements arrives through HandleTag, where the base class gets the first chance.
 */
using System;
using System.Linq;
namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VMultipleEcuJob : VQualified, IReferencable
    {
        /// <summary>
        /// These are presence flags for optional values. Each Reset method clears only its flag and
        /// leaves the stored value in place, so a getter can return a value while the matching Has
        /// method reports false.
        /// </summary>
        protected bool mHasSemantic;
        protected bool mHasSecurityAccessLevel;
        protected bool mIsExecutable;
        protected bool mIsReducedResultEnabled;

        protected bool mHasOid;

        protected VAdminData mAdminData;
        protected VAudience mAudience;
        /// <summary>
        /// Holds links that point at this job. VMultipleEcuJobLink removes its old link from this
        /// collection when it is given a new link.
        /// </summary>
        protected VOdxlinkCollection mReferences;
        protected VDiagLayerLinkCollection mDiagLayerLinkCollection;
        protected VFunctClassLinkCollection mFunctClassLinkCollection;
        protected VInputParamCollection mInputParamCollection;
        protected VNegOutputParamCollection mNegOutputParamCollection;
        protected VOutputParamCollection mOutputParamCollection;
        protected VProgCodeCollection mProgCodeCollection;
        protected VSdgCollection mSdgCollection;

        protected string mId;
        protected string mSemantic;
        protected string mOid;
        /// <summary>
        /// Only meaningful while mHasSecurityAccessLevel is true; until it is set, it holds the
        /// default 0.
        /// </summary>
        protected uint mSecurityAccessLevel;

        public VMultipleEcuJob(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mReferences = new VOdxlinkCollection(this);
            mDiagLayerLinkCollection = new VDiagLayerLinkCollection(this);
            mFunctClassLinkCollection = new VFunctClassLinkCollection(this);
            mInputParamCollection = new VInputParamCollection(this);
            mNegOutputParamCollection = new VNegOutputParamCollection(this);
            mOutputParamCollection = new VOutputParamCollection(this);
            mProgCodeCollection = new VProgCodeCollection(this);
            mSdgCollection = new VSdgCollection(this);
            mHasSemantic = false;
            mHasSecurityAccessLevel = false;
            // A new job starts executable; every other flag starts false.
            mIsExecutable = true;
            mIsReducedResultEnabled = false;
            mHasOid = false;
        }

        public VMultipleEcuJob(VMultipleEcuJob iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            this.mSdgCollection = new VSdgCollection(iRhs.SdgCollection(), this);
            this.mFunctClassLinkCollection = new VFunctClassLinkCollection(iRhs.FunctClassLinkCollection(), this);
            this.mProgCodeCollection = new VProgCodeCollection(iRhs.ProgCodeCollection(), this);
            this.mInputParamCollection = new VInputParamCollection(iRhs.InputParamCollection(), this);
            this.mOutputParamCollection = new VOutputParamCollection(iRhs.OutputParamCollection(), this);
            this.mNegOutputParamCollection = new VNegOutputParamCollection(iRhs.NegOutputParamCollection(), this);
            this.mDiagLayerLinkCollection = new VDiagLayerLinkCollection(iRhs.DiagLayerLinkCollection(), this);
            this.mId = iRhs.GetId();
            // Incoming references are not copied, so the clone starts with an empty references
            // collection while keeping the same ID as iRhs.
            this.mReferences = new VOdxlinkCollection(this);
            this.mHasOid = iRhs.HasOid();
            this.mOid = iRhs.GetOid();
            this.mHasSemantic = iRhs.HasSemantic();
            this.mSemantic = iRhs.GetSemantic();
            this.mHasSecurityAccessLevel = iRhs.HasSecurityAccessLevel();
            this.mSecurityAccessLevel = iRhs.GetSecurityAccessLevel();
            this.mIsExecutable = iRhs.IsExecutable();
            this.mIsReducedResultEnabled = iRhs.IsReducedResultEnabled();
            // Admin data and audience are cloned only when present; otherwise the copy's fields
            // stay null.
            if (iRhs.HasAdminData())
            {
                 VAdminData cAdminData = iRhs.GetAdminData().Clone(this);
                 this.mAdminData = cAdminData;
            }
            if (iRhs.HasAudience())
            {
                 VAudience cAudience = iRhs.GetAudience().Clone(this);
                 this.mAudience = cAudience;
            }
        }

        public VMultipleEcuJob Clone(VOdxElement iParent)
        {
            return new VMultipleEcuJob(this, iParent);
        }

        public VAdminData GetAdminData()
        {
            return mAdminData;
        }

        public void SetAdminData(VAdminData iAdminData)
        {
            // In edit mode the old child is removed from the reference map before it is replaced.
            // OnChanged fires next, and only then is the new child registered. Passing null
            // removes the old child and registers nothing.
            if (mAdminData != null && IsInEditMode)
            {
                mAdminData.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mAdminData = iAdminData;
            OnChanged();
            if (iAdminData != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iAdminData);
            }
        }

        public bool HasAdminData()
        {
            return mAdminData != null;
        }

        public VAudience GetAudience()
        {
            return mAudience;
        }

        public void SetAudience(VAudience iAudience)
        {
            // Uses the same remove, replace, notify, register sequence as SetAdminData.
            if (mAudience != null && IsInEditMode)
            {
                mAudience.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mAudience = iAudience;
            OnChanged();
            if (iAudience != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iAudience);
            }
        }

        public bool HasAudience()
        {
            return mAudience != null;
        }

        public VOdxlinkCollection References()
        {
            return mReferences;
        }

        public VDiagLayerLinkCollection DiagLayerLinkCollection()
        {
            return mDiagLayerLinkCollection;
        }

        public VFunctClassLinkCollection FunctClassLinkCollection()
        {
            return mFunctClassLinkCollection;
        }

        /// <summary>
        /// Returns true only when at least one link is present; the collection object exists even
        /// when it is empty.
        /// </summary>
        public Boolean HasFunctClassLinkCollection()
        {
            return mFunctClassLinkCollection.Count() > 0;
        }

        public VInputParamCollection InputParamCollection()
        {
            return mInputParamCollection;
        }

        public Boolean HasInputParamCollection()
        {
            return mInputParamCollection.Count() > 0;
        }

        public VNegOutputParamCollection NegOutputParamCollection()
        {
            return mNegOutputParamCollection;
        }

        public Boolean HasNegOutputParamCollection()
        {
            return mNegOutputParamCollection.Count() > 0;
        }

        public VOutputParamCollection OutputParamCollection()
        {
            return mOutputParamCollection;
        }

        public Boolean HasOutputParamCollection()
        {
            return mOutputParamCollection.Count() > 0;
        }

        public VProgCodeCollection ProgCodeCollection()
        {
            return mProgCodeCollection;
        }

        public VSdgCollection SdgCollection()
        {
            return mSdgCollection;
        }

        public Boolean HasSdgCollection()
        {
            return mSdgCollection.Count() > 0;
        }

        public bool IsExecutable()
        {
            return mIsExecutable;
        }

        /// <summary>
        /// This overload with a parameter acts as the setter for the flag read by the parameterless
        /// IsExecutable.
        /// </summary>
        public void IsExecutable(bool iIsExecutable)
        {
            mIsExecutable = iIsExecutable;
            OnChanged();
        }

        public bool IsReducedResultEnabled()
        {
            return mIsReducedResultEnabled;
        }

        public void IsReducedResultEnabled(bool iIsReducedResultEnabled)
        {
            mIsReducedResultEnabled = iIsReducedResultEnabled;
            OnChanged();
        }

        public String GetId()
        {
            return mId;
        }

        public void SetId(String iId)
        {
            // The previous ID is captured before assignment, so that IdHasChanged receives this
            // element and the old value after OnChanged has fired.
            String idBefore = mId;
            mId = iId;
            OnChanged();
            VReferencableImplemenation.IdHasChanged(this, idBefore);
        }

        public String GetSemantic()
        {
            return mSemantic;
        }

        public void SetSemantic(String iSemantic)
        {
            // Null clears the presence flag, so SetSemantic(null) acts like ResetSemantic but also
            // drops the text.
            mHasSemantic = (iSemantic != null);
            mSemantic = iSemantic;
            OnChanged();
        }

        public bool HasSemantic()
        {
            return mHasSemantic;
        }

        public void ResetSemantic()
        {
            mHasSemantic = false;
            OnChanged();
        }

        public String GetOid()
        {
            return mOid;
        }

        public void SetOid(String iOid)
        {
            mHasOid = (iOid != null);
            mOid = iOid;
            OnChanged();
        }

        public bool HasOid()
        {
            return mHasOid;
        }

        public void ResetOid()
        {
            mHasOid = false;
            OnChanged();
        }

        public uint GetSecurityAccessLevel()
        {
            return mSecurityAccessLevel;
        }

        public void SetSecurityAccessLevel(uint iSecurityAccessLevel)
        {
            // Any value, including 0, marks the level as present; the flag is cleared only by
            // ResetSecurityAccessLevel.
            mHasSecurityAccessLevel = true;
            mSecurityAccessLevel = iSecurityAccessLevel;
            OnChanged();
        }

        public bool HasSecurityAccessLevel()
        {
            return mHasSecurityAccessLevel;
        }

        public void ResetSecurityAccessLevel()
        {
            mHasSecurityAccessLevel = false;
            OnChanged();
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitMultipleEcuJob(this);
        }

        /// <summary>
        /// The base class handles its own tags first, and admin data and audience are tried only if
        /// it declines. A matching tag with an element of the wrong type returns false and changes
        /// nothing.
        /// </summary>
        public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_AdminData:
                    {
                        var adminData = iElement as VAdminData;
                        if (adminData == null)
                            return false;
                        SetAdminData(adminData);
                    }
                    break;
                case VOdxTagEnum.OT_Audience:
                    {
                        var audience = iElement as VAudience;
                        if (audience == null)
                            return false;
                        SetAudience(audience);
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

        #region VReferencable Members

        /// <summary>
        /// Returns this same object as the element view that IReferencable expects.
        /// </summary>
        public VOdxElement GetOdxElement()
        {
            return this;
        }

        public void Register(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }

        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }

        #endregion
    }
}
