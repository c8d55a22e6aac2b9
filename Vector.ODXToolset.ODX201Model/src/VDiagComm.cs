/*
 * Abstract base for DIAG-COMM elements. It holds attributes that each carry a presence flag,
 * several owned child collections, optional admin data and audience, and a list of the links that
 * point at it, which makes it an IReferencable. In edit mode, replacing the admin data or the
 * audience first removes the old subtree's IDs from the root's id map. It then adds the new
 * subtree's IDs and resolves its links. The copy constructor copies the collections and the
 * children under the copy, but starts with an empty reference list. SetId reports the old ID to
 * VReferencableImplemenation so that ID registration follows the rename.
 */
using System.Linq;
using System;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Abstract class representation for element DIAG-COMM.
    /// </summary>
    [Serializable]
    public abstract class VDiagComm : VQualified, IReferencable
    {
        /// <summary>
        /// endDiagClassType is the "unset" value, used by the constructor and by
        /// ResetDiagnosticClass.
        /// </summary>
        public enum VDiagClassType
        {
            DC_Startcomm,
            DC_Stopcomm,
            DC_Variantidentification,
            DC_ReadDynDefinedMessage,
            DC_DynDefMessage,
            DC_ClearDynDefMessage,
            endDiagClassType
        }

        // Member variables
        protected VAdminData mAdminData;
        protected VAudience mAudience;
        /// <summary>
        /// Links that target this element; Register and DeRegister maintain it, and link holders
        /// such as VDiagCommLink remove their entry when they switch targets.
        /// </summary>
        protected VOdxlinkCollection mReferences;
        protected VComparamRefCollection mComparamRefCollection;
        protected VFunctClassLinkCollection mFunctClassLinkCollection;
        protected VProtocolLinkCollection mProtocolLinkCollection;
        protected VRelatedDiagCommRefCollection mRelatedDiagCommRefCollection;
        protected VSdgCollection mSdgCollection;
        protected bool mHasSecurityAccessLevel;
        protected bool mIsFinal;
        protected bool mIsMandatory;
        protected VDiagClassType mDiagnosticClass;
        protected bool mIsExecutable;
        protected bool mHasDiagnosticClass;
        protected bool mHasSemantic;
        protected bool mHasOid;
        protected String mOid;
        protected String mSemantic;

        protected String mId;
        /// <summary>
        /// Meaningful only while mHasSecurityAccessLevel is true; ResetSecurityAccessLevel keeps
        /// the number.
        /// </summary>
        protected UInt32 mSecurityAccessLevel;

        // *
        //    *     CONSTRUCTION
        //    

        // * constructor 

        public VDiagComm(VOdxElement iOdxElement)
            : base(iOdxElement)
        {
            this.SetRootElement(iOdxElement.GetRootElement());

            // Every collection is created here with this as its owner and is never null
            // afterwards, which lets the Has...Collection methods call Count directly.
            this.mReferences = new VOdxlinkCollection(this);
            this.mComparamRefCollection = new VComparamRefCollection(this);
            this.mFunctClassLinkCollection = new VFunctClassLinkCollection(this);
            this.mProtocolLinkCollection = new VProtocolLinkCollection(this);
            this.mRelatedDiagCommRefCollection = new VRelatedDiagCommRefCollection(this);
            this.mSdgCollection = new VSdgCollection(this);
            this.mHasSecurityAccessLevel = false;
            this.mIsFinal = false;
            this.mIsMandatory = false;
            this.mDiagnosticClass = VDiagClassType.endDiagClassType;
            // Executable is the only flag that starts as true; final, mandatory and the presence
            // flags start as false.
            this.mIsExecutable = true;
            this.mHasDiagnosticClass = false;
            this.mHasSemantic = false;
            this.mHasOid = false;
        }

        public VDiagComm(VDiagComm iRhs, VOdxElement iParent) :
            base(iRhs, iParent)
        {
            // Composition assocs
            this.mSdgCollection = new VSdgCollection(iRhs.SdgCollection(), this);
            this.mComparamRefCollection = new VComparamRefCollection(iRhs.ComparamRefCollection(), this);
            this.mFunctClassLinkCollection = new VFunctClassLinkCollection(iRhs.FunctClassLinkCollection(), this);
            this.mProtocolLinkCollection = new VProtocolLinkCollection(iRhs.ProtocolLinkCollection(), this);
            this.mRelatedDiagCommRefCollection = new VRelatedDiagCommRefCollection(iRhs.RelatedDiagCommRefCollection(), this);

            // Member variables 
            this.mId = iRhs.GetId();

            // Navigation links
            this.mReferences = new VOdxlinkCollection(this);
            this.mHasOid = iRhs.HasOid();
            this.mOid = iRhs.GetOid();
            this.mHasSemantic = iRhs.HasSemantic();
            this.mSemantic = iRhs.GetSemantic();
            this.mHasDiagnosticClass = iRhs.HasDiagnosticClass();
            this.mDiagnosticClass = iRhs.GetDiagnosticClass();
            this.mHasSecurityAccessLevel = iRhs.HasSecurityAccessLevel();
            this.mSecurityAccessLevel = iRhs.GetSecurityAccessLevel();
            this.mIsMandatory = iRhs.IsMandatory();
            this.mIsExecutable = iRhs.IsExecutable();
            this.mIsFinal = iRhs.IsFinal();

            // subelements
            if (iRhs.HasAdminData())
            {
                // Children are cloned with this as the parent, so the copy owns separate admin
                // data and audience objects.
                VAdminData y = iRhs.GetAdminData().Clone(this);
                mAdminData = y;
            }
            if (iRhs.HasAudience())
            {
                VAudience y = iRhs.GetAudience().Clone(this);
                mAudience = y;
            }
        }

        // *
        //    *     QUERIES
        //    
        public VAdminData GetAdminData()
        {
            return this.mAdminData;
        }
        public void SetAdminData(VAdminData iAdminData)
        {
            // In edit mode, the outgoing subtree's IDs are removed from the root's map before the
            // field is replaced; otherwise those IDs would still resolve to a detached subtree.
            if (this.mAdminData != null && IsInEditMode)
            {
                this.mAdminData.Accept(new IdRefMapRemover(GetRootElement()));
            }
            this.mAdminData = iAdminData;
            OnChanged();
            if (iAdminData != null && IsInEditMode)
            {
                // Runs after the assignment and OnChanged, so the new subtree's IDs are registered
                // and its links resolved while it is already attached; passing null skips this
                // step.
                InvokeIdRefMapAdderAndLinkResolver(iAdminData);
            }
        }
        public bool HasAdminData()
        {
            return this.mAdminData != null;
        }

        public VAudience GetAudience()
        {
            return this.mAudience;
        }
        public void SetAudience(VAudience iAudience)
        {
            if (this.mAudience != null && IsInEditMode)
            {
                this.mAudience.Accept(new IdRefMapRemover(GetRootElement()));
            }
            this.mAudience = iAudience;
            OnChanged();
            if (iAudience != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iAudience);
            }
        }
        public bool HasAudience()
        {
            return this.mAudience != null;
        }

        public VOdxlinkCollection References()
        {
            return this.mReferences;
        }
        public VComparamRefCollection ComparamRefCollection()
        {
            return this.mComparamRefCollection;
        }
        public bool HasComparamRefCollection()
        {
            // Uses the LINQ Count(), so an empty collection gives false; the same pattern appears
            // in the other Has...Collection methods.
            return this.mComparamRefCollection.Count()>0;
        }

        public VFunctClassLinkCollection FunctClassLinkCollection()
        {
            return this.mFunctClassLinkCollection;
        }
        public bool HasFunctClassLinkCollection()
        {
            return (this.mFunctClassLinkCollection.Count() > 0);
        }

        public VProtocolLinkCollection ProtocolLinkCollection()
        {
            return this.mProtocolLinkCollection;
        }
        public bool HasProtocolLinkCollection()
        {
            return (this.mProtocolLinkCollection.Count() > 0);
        }

        public VRelatedDiagCommRefCollection RelatedDiagCommRefCollection()
        {
            return this.mRelatedDiagCommRefCollection;
        }
        public bool HasRelatedDiagCommRefCollection()
        {
            return (this.mRelatedDiagCommRefCollection.Count() > 0);
        }

        public VSdgCollection SdgCollection()
        {
            return this.mSdgCollection;
        }
        public bool HasSdgCollection()
        {
            return (this.mSdgCollection.Count() > 0);
        }

        public bool IsFinal()
        {
            return this.mIsFinal;
        }
        public void IsFinal(bool iIsFinal)
        {
            this.mIsFinal = iIsFinal;
            OnChanged();
        }
        public bool IsMandatory()
        {
            return this.mIsMandatory;
        }
        public void IsMandatory(bool iIsMandatory)
        {
            this.mIsMandatory = iIsMandatory;
            OnChanged();
        }
        public VDiagClassType GetDiagnosticClass()
        {
            return this.mDiagnosticClass;
        }
        public void SetDiagnosticClass(VDiagClassType iDiagnosticClass)
        {
            this.mHasDiagnosticClass = true;
            this.mDiagnosticClass = iDiagnosticClass;
            OnChanged();
        }
        public bool HasDiagnosticClass()
        {
            return this.mHasDiagnosticClass;
        }
        public void ResetDiagnosticClass()
        {
            this.mHasDiagnosticClass = false;
            this.mDiagnosticClass = VDiagClassType.endDiagClassType;
            OnChanged();
        }
        public bool IsExecutable()
        {
            return this.mIsExecutable;
        }
        public void IsExecutable(bool iIsExecutable)
        {
            this.mIsExecutable = iIsExecutable;
            OnChanged();
        }
        public String GetOid()
        {
            return this.mOid;
        }
        public void SetOid(String iOid)
        {
            // null marks the OID as absent, while any non-null string, including "", marks it as
            // present.
            this.mHasOid = iOid != null;
            this.mOid = iOid;
            OnChanged();
        }
        public bool HasOid()
        {
            return this.mHasOid;
        }
        public void ResetOid()
        {
            // Only the flag is cleared, so GetOid can still return the previous string;
            // ResetSemantic behaves the same way.
            this.mHasOid = false;
            OnChanged();
        }
        public String GetSemantic()
        {
            return this.mSemantic;
        }
        public void SetSemantic(String iSemantic)
        {
            this.mHasSemantic = iSemantic != null;
            this.mSemantic = iSemantic;
            OnChanged();
        }
        public bool HasSemantic()
        {
            return this.mHasSemantic;
        }
        public void ResetSemantic()
        {
            this.mHasSemantic = false;
            OnChanged();
        }

        public String GetId()
        {
            return this.mId;
        }
        public void SetId(String iId)
        {
            // The previous ID is kept so that it can be passed to IdHasChanged once the new one is
            // stored.
            String lOldId = this.mId;
            this.mId = iId;
            OnChanged();
            // Called after the new ID is stored, so the helper sees both the old value and the
            // element's current ID.
            VReferencableImplemenation.IdHasChanged(this, lOldId);
        }

        public UInt32 GetSecurityAccessLevel()
        {
            return mSecurityAccessLevel;
        }
        public void SetSecurityAccessLevel(UInt32 iSecurityAccessLevel)
        {
            // Any value, including 0, marks the level as present; only ResetSecurityAccessLevel
            // clears the flag.
            this.mHasSecurityAccessLevel = true;
            this.mSecurityAccessLevel = iSecurityAccessLevel;
            OnChanged();
        }

        public bool HasSecurityAccessLevel()
        {
            return mHasSecurityAccessLevel;
        }
        public void ResetSecurityAccessLevel()
        {
            this.mHasSecurityAccessLevel = false;
            OnChanged();
        }


        // *
        //    *     OPERATIONS
        //    

        public abstract VDiagComm CloneDiagComm(VOdxElement iParent);

        public abstract void Accept(VDiagCommVisitor visitor);

        // *
        //    *     BASE CLASS IM-/EXPLICITE
        //    


        ////////////
        // VOdxObject
        ////////////

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // The base class gets the first chance at each child; only tags it refuses reach the
            // switch below.
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_AdminData:
                    {
                        // A child of the wrong type is refused with false and is not stored.
                        VAdminData y = iElement as VAdminData;
                        if (y == null)
                        {
                            return false;
                        }
                        this.SetAdminData(y);
                        break;
                    }
                case VOdxTagEnum.OT_Audience:
                    {
                        VAudience y = iElement as VAudience;
                        if (y == null)
                        {
                            return false;
                        }
                        this.SetAudience(y);
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }
            return true;
        }
        ////////////////
        // IReferencable
        ////////////////
        public VOdxElement GetOdxElement()
        {
            // IReferencable exposes the element itself as its model element.
            return this;
        }
        public void Register(VOdxlink iOdxlinkToRegister)
        {
            // Registration is delegated to a shared helper, which is also used by SetId through
            // IdHasChanged.
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }
        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }
    }
}
