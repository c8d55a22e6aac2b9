/*
 * Holds one communication parameter as an element of the model tree. It keeps its scalar values,
 * an optional link to a data object property, and the collection of links that point at it.
 * Optional numeric and identifier values carry a separate presence flag, and every setter calls
 * OnChanged. While parsing, HandleTag and HandleString offer each child tag to the base class
 * first and then consume the few tags this type owns. Register, DeRegister and SetId hand this
 * element to VReferencableImplemenation so links that target it are tracked.
 */
using System;


namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VComparam : VQualified, IReferencable
    {
        /// <summary>
        /// endStandardisationLevel marks "no level set": the main constructor and ResetCptype
        /// assign it, so GetCptype returns it until SetCptype is called.
        /// </summary>
        public enum VStandardisationLevel { SL_Standard, SL_OemSpecific, SL_Optional, endStandardisationLevel };

        /// <summary>
        /// Optional link. Null means there is none, and HasDataObjectPropRef tests exactly that.
        /// </summary>
        protected VDataObjectPropLink mDataObjectPropRef;
        /// <summary>
        /// Links that target this comparam. Both constructors create it empty and References
        /// returns this same instance.
        /// </summary>
        protected VOdxlinkCollection mReferences;
        /// <summary>
        /// Presence flag for mPduApiIndex, needed because 0 is a valid index and the number alone
        /// cannot show that no index was given.
        /// </summary>
        protected bool mHasPduApiIndex;
        /// <summary>
        /// Presence flag for mOid, kept apart from the string so ResetOid can mark the OID absent.
        /// </summary>
        protected bool mHasOid;
        protected string mParamClass;
        protected VStandardisationLevel mCptype;
        protected string mPhysicalDefaultValue;
        protected string mId;
        protected string mOid;
        protected UInt32 mPduApiIndex;
        protected UInt32 mDisplayLevel;

        /// <summary>
        /// Parse-time constructor: the tag is stored and the root is taken from the parent element.
        /// Both presence flags start false and the level starts unset.
        /// </summary>
        public VComparam(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mReferences = new VOdxlinkCollection(this);
            mHasPduApiIndex = false;
            mHasOid = false;
            mCptype = VStandardisationLevel.endStandardisationLevel;
        }

        /// <summary>
        /// Copies the scalar values and deep-clones the property link with this copy as its parent.
        /// mReferences starts empty, so links that targeted the source are not listed on the copy.
        /// </summary>
        public VComparam( VComparam iRhs, VOdxElement iParent) : base(iRhs,iParent)
        {
            //Rhs Construction
            mPhysicalDefaultValue = iRhs.GetPhysicalDefaultValue();
            mId = iRhs.GetId();
            mReferences = new VOdxlinkCollection(this);
            mHasOid = iRhs.HasOid();
            mOid = iRhs.GetOid();
            mParamClass = iRhs.GetParamClass();
            mCptype = iRhs.GetCptype();
            mDisplayLevel = iRhs.GetDisplayLevel();
            mHasPduApiIndex = iRhs.HasPduApiIndex();
            mPduApiIndex = iRhs.GetPduApiIndex();
            if (iRhs.HasDataObjectPropRef())
            {
                VDataObjectPropLink _tmp = (iRhs.GetDataObjectPropRef().Clone(this) as VDataObjectPropLink);
                mDataObjectPropRef = _tmp; //do not use SetDataObjectPropRef
            }
        }
        
        public VComparam Clone(VOdxElement iParent)
        {
            return new VComparam(this,iParent);
		}

        public VDataObjectPropLink GetDataObjectPropRef()
        {
            return mDataObjectPropRef;
        }

        /// <summary>
        /// Before the field is replaced, the old link is removed from its target's References, but
        /// only when it resolves to an odxlink that has a target. The new link is not registered
        /// with its target here.
        /// </summary>
        public void SetDataObjectPropRef(VDataObjectPropLink iDataObjectPropRef)
        {
            // DisRegister from the current referenceable
            if (mDataObjectPropRef != null
                && mDataObjectPropRef.HasLink()
                && mDataObjectPropRef.GetLink().IsOdxlink())
            {
                VOdxlink _Odxlink = mDataObjectPropRef.GetLink().GetAsOdxlink();
                if (mDataObjectPropRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable _ref = mDataObjectPropRef.GetLink().GetAsOdxlink().GetReferencable();
                    _ref.References().Remove(_Odxlink);
                }
            }
            mDataObjectPropRef = iDataObjectPropRef;
            OnChanged();
        }

        public bool HasDataObjectPropRef()
        {
            return mDataObjectPropRef != null;
        }

        public VOdxlinkCollection References()
		{
			return mReferences;
		}

        public string GetParamClass()
        {
            return mParamClass;
        }

        public void SetParamClass(string iParamClass)
        {
            mParamClass = iParamClass;
            OnChanged();
        }

        public VStandardisationLevel GetCptype()
        {
            return mCptype;
        }

        public void SetCptype(VStandardisationLevel iCptype)
        {
            mCptype = iCptype;
            OnChanged();
        }

        /// <summary>
        /// Restores the unset value rather than a real level, so callers can tell "never set" from
        /// SL_Standard.
        /// </summary>
        public void ResetCptype()
        {
            mCptype = VStandardisationLevel.endStandardisationLevel;
            OnChanged();
        }

        public string GetPhysicalDefaultValue()
        {
            return mPhysicalDefaultValue;
        }

        public void SetPhysicalDefaultValue(string iPhysicalDefaultValue)
        {
            mPhysicalDefaultValue = iPhysicalDefaultValue;
            OnChanged();
        }

        public string GetId()
        {
            return mId;
        }

        public void SetId(string iId)
        {
            // The previous id is saved first because IdHasChanged is called after mId already
            // holds the new value and needs both.
            string _OldId = mId;
            mId = iId;
            OnChanged();
            VReferencableImplemenation.IdHasChanged(this, _OldId);
        }

        public string GetOid()
        {
            return mOid;
        }

        public void SetOid(string iOid)
        {
            // The flag is derived from the argument: SetOid(null) both clears the string and marks
            // the OID absent.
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
            // Only the flag is cleared and mOid keeps its string, so HasOid, not a null check on
            // GetOid, decides whether an OID is present.
            mHasOid = false;
            OnChanged();
        }

        public UInt32 GetPduApiIndex()
        {
            return mPduApiIndex;
        }

        public void SetPduApiIndex(UInt32 iPduApiIndex)
        {
            // Any value, including 0, marks the index present. Only ResetPduApiIndex clears the
            // flag.
            mHasPduApiIndex = true;
            mPduApiIndex = iPduApiIndex;
            OnChanged();
        }

        public bool HasPduApiIndex()
        {
            return mHasPduApiIndex;
        }

        public void ResetPduApiIndex()
        {
            mHasPduApiIndex = false;
            OnChanged();
        }

        public UInt32 GetDisplayLevel()
        {
            return mDisplayLevel;
        }

        public void SetDisplayLevel(UInt32 iDisplayLevel)
        {
            mDisplayLevel = iDisplayLevel;
            OnChanged();
        }

        override public void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitComparam(this);
        }

        /// <summary>
        /// The base class gets the tag first. This class consumes only OT_DataObjectPropRef
        /// carrying a VDataObjectPropLink and routes it through the setter. False means the tag was
        /// not consumed.
        /// </summary>
        override public bool HandleTag(VOdxTagEnum iTagEnum,VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum,iElement))
            {
                return true;
            }
            switch( iTagEnum )
            {
                case VOdxTagEnum.OT_DataObjectPropRef :
                    VDataObjectPropLink _DataObjectPropRef = (iElement as VDataObjectPropLink);
                    if( _DataObjectPropRef == null )
                        return false;
                    SetDataObjectPropRef(_DataObjectPropRef);
                    break;

                default :
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The base class gets the string first. Only OT_PhysicalDefaultValue is consumed here, and
        /// any other tag returns false.
        /// </summary>
        override public bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            if (base.HandleString(iTagEnum, iValue))
            {
                return true;
            }
            switch (iTagEnum)
            { 
                case VOdxTagEnum.OT_PhysicalDefaultValue:
                    SetPhysicalDefaultValue(iValue);
                    break;
                
                default :
                    return false;
            }
            return true;
        }

        // return a reference to the inner VOdxElement from the implementation !
		public VOdxElement GetOdxElement()
		{
			return this;
		}

		// Register will be forwarded to the correct implementation
		public void Register(VOdxlink iOdxlinkToRegister)
		{
			// Forwards to the shared helper with this comparam as the target of the link.
			VReferencableImplemenation.Register(this,iOdxlinkToRegister);
		}

		// Register will be forwarded to the correct implementation
		public void DeRegister(VOdxlink iOdxlinkToRegister)
		{
			// Forwards to the shared helper with this comparam as the target, mirroring Register.
			VReferencableImplemenation.DeRegister(this,iOdxlinkToRegister);
		}


    } // class VComparam
} // namespace
