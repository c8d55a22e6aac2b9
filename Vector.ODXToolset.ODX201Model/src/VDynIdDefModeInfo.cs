/*
 * Models one definition-mode entry. It holds an optional mode string, three optional links to
 * diagnostic communications (define, clear and read), and collections of byte streams and table
 * links. The parser hands child elements to HandleTag, which sends both the reference and the
 * short-name-reference tag of each link to the matching setter, and passes the mode text through
 * HandleString. Each link setter first detaches the old link from the element it points to, then
 * stores the new one and raises the change notification. The copy constructor copies both
 * collections and clones every link that is present, parenting each copy to the new entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDynIdDefModeInfo : VOdxElement
    {
        /// <summary>
        /// The three links stay null until parsing or a setter assigns them, and each Has method
        /// only tests for null.
        /// </summary>
        protected VDiagCommLink mDynDefMessageRef;        
        protected VDiagCommLink mClearDynDefMessageRef;        
        protected VDiagCommLink mReadDynDefMessageRef;        
        protected VByteStreamCollection mByteStreamCollection;
        protected VTableLinkCollection mTableLinkCollection;
        /// <summary>
        /// Null after the parsing constructor. Only HandleString or SetDefMode assign it, and the
        /// copy constructor takes the source's value as it is.
        /// </summary>
        protected String mDefMode;

        public VDynIdDefModeInfo(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            // Both collections are created empty and parented to this entry, so the matching Has
            // checks return false until items are added.
            mByteStreamCollection = new VByteStreamCollection(this);
            mTableLinkCollection = new VTableLinkCollection(this);
        }

        public VDynIdDefModeInfo(VDynIdDefModeInfo iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mDefMode = iRhs.GetDefMode();
            mByteStreamCollection = new VByteStreamCollection(iRhs.ByteStreamCollection(), this);
            mTableLinkCollection = new VTableLinkCollection(iRhs.TableLinkCollection(), this);
            // A link is cloned only when the source has one, so a link that is absent in the
            // source stays null in the copy.
            if (iRhs.HasClearDynDefMessageRef())
            {
                VDiagCommLink helperClearDynDefMessageRef = iRhs.GetClearDynDefMessageRef().Clone(this);
                mClearDynDefMessageRef = helperClearDynDefMessageRef;
            }
            if (iRhs.HasReadDynDefMessageRef())
            {
                VDiagCommLink helperReadDynDefMessageRef = iRhs.GetReadDynDefMessageRef().Clone(this);
                mReadDynDefMessageRef = helperReadDynDefMessageRef;
            }
            if (iRhs.HasDynDefMessageRef())
            {
                VDiagCommLink helperDynDefMessageRef = iRhs.GetDynDefMessageRef().Clone(this);
                mDynDefMessageRef = helperDynDefMessageRef;
            }
        }

        public VDynIdDefModeInfo Clone(VOdxElement iParent)
        {
            return new VDynIdDefModeInfo(this, iParent);
        }

        public VDiagCommLink GetDynDefMessageRef()
        {
	        return mDynDefMessageRef;
        }

        public void SetDynDefMessageRef(VDiagCommLink iDynDefMessageRef)
        {
	        // clean up older reference
	        if (mDynDefMessageRef != null)
	        {
		        // The old link is detached only when it is an Odxlink whose target is already
		        // resolved, since only then is there a target list to clean. Removing it from the
		        // target's References stops the target from listing a link this entry no longer
		        // holds.
		        if (mDynDefMessageRef.HasLink() && mDynDefMessageRef.GetLink().IsOdxlink())
		        {
                    VOdxlink link = mDynDefMessageRef.GetLink().GetAsOdxlink();
                    if (link.HasReferencable())
                    {
                        IReferencable helper = mDynDefMessageRef.GetLink().GetAsOdxlink().GetReferencable();
                        helper.References().Remove(link);
                    }
		        }
	        }
	        // set reference
	        mDynDefMessageRef = iDynDefMessageRef;
            // Passing null clears the link, and the change notification is raised in either case.
            OnChanged();
        }

        public Boolean HasDynDefMessageRef()
        {
		    return (mDynDefMessageRef != null);
        }

        public VDiagCommLink GetClearDynDefMessageRef()
        {
	        return mClearDynDefMessageRef;
        }

        public void SetClearDynDefMessageRef(VDiagCommLink iClearDynDefMessageRef)
        {
	        // clean up older reference
	        if (mClearDynDefMessageRef != null)
	        {
		        // Same cleanup as for the define link, applied to the clear link.
		        if (mClearDynDefMessageRef.HasLink() && mClearDynDefMessageRef.GetLink().IsOdxlink())
		        {
                    VOdxlink link = mClearDynDefMessageRef.GetLink().GetAsOdxlink();
                    if (link.HasReferencable())
                    {
                        IReferencable helper = mClearDynDefMessageRef.GetLink().GetAsOdxlink().GetReferencable();
                        helper.References().Remove(link);
                    }
		        }
	        }
	        // set reference
	        mClearDynDefMessageRef = iClearDynDefMessageRef;
            OnChanged();
        }

        public Boolean HasClearDynDefMessageRef()
        {
		    return (mClearDynDefMessageRef != null);
        }

        public VDiagCommLink GetReadDynDefMessageRef()
        {
	        return mReadDynDefMessageRef;
        }

        public void SetReadDynDefMessageRef(VDiagCommLink iReadDynDefMessageRef)
        {
	        // clean up older reference
	        if (mReadDynDefMessageRef != null)
	        {
		        // Same cleanup for the read link; without it the old target would keep this link
		        // among its references.
		        if (mReadDynDefMessageRef.HasLink() && mReadDynDefMessageRef.GetLink().IsOdxlink())
		        {
                    VOdxlink link = mReadDynDefMessageRef.GetLink().GetAsOdxlink();
                    if (link.HasReferencable())
                    {
                        IReferencable helper = mReadDynDefMessageRef.GetLink().GetAsOdxlink().GetReferencable();
                        helper.References().Remove(link);
                    }
		        }
	        }
	        // set reference
	        mReadDynDefMessageRef = iReadDynDefMessageRef;
            OnChanged();
        }

        public Boolean HasReadDynDefMessageRef()
        {
		    return (mReadDynDefMessageRef != null);
        }

        public VByteStreamCollection ByteStreamCollection()
        {
            return mByteStreamCollection;
        }

        /// <summary>
        /// True only when there is at least one byte stream. The collection object always exists,
        /// so a null check would not show whether any data was read.
        /// </summary>
        public Boolean HasByteStreamCollection()
		{
            return (mByteStreamCollection.Count() > 0);
		}
        
        public VTableLinkCollection TableLinkCollection()
        {
            return mTableLinkCollection;
        }

        public Boolean HasTableLinkCollection()
		{
            return (mTableLinkCollection.Count() > 0);
		}

        public String GetDefMode()
        {
	        return mDefMode;
        }
        public void SetDefMode(String iDefMode)
        {
	        mDefMode = iDefMode;
            OnChanged();
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDynIdDefModeInfo(this);
        }

        public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                // Both the reference and the short-name reference arrive as a VDiagCommLink and go
                // to the same setter. An element of another type returns false so the caller knows
                // it was not taken.
                case VOdxTagEnum.OT_ClearDynDefMessageRef:
                case VOdxTagEnum.OT_ClearDynDefMessageSnref:
                    VDiagCommLink helperClearDynDefMessageRef = iElement as VDiagCommLink;
                    if (helperClearDynDefMessageRef == null) 
                    {
                        return false;
                    }                        
                    SetClearDynDefMessageRef(helperClearDynDefMessageRef);
                    break;
                // The read link is handled the same way as the clear link.
                case VOdxTagEnum.OT_ReadDynDefMessageRef:
                case VOdxTagEnum.OT_ReadDynDefMessageSnref:
                    VDiagCommLink helperReadDynDefMessageRef = iElement as VDiagCommLink;
                    if (helperReadDynDefMessageRef == null) 
                    {
                        return false;
                    }                        
                        SetReadDynDefMessageRef(helperReadDynDefMessageRef);                        
                        break;                    
                case VOdxTagEnum.OT_DynDefMessageRef:
                case VOdxTagEnum.OT_DynDefMessageSnref:
                    VDiagCommLink helperDynDefMessageRef = iElement as VDiagCommLink;
                    if (helperDynDefMessageRef == null) 
                    {
                        return false;
                    }                        
                        SetDynDefMessageRef(helperDynDefMessageRef);                        
                        break;                    
                default:
                    return false;
            };
            return true;
        }

        public override Boolean HandleString(VOdxTagEnum iTagEnum, String iValue)
        {
            switch (iTagEnum)
            {
              // Only the definition mode is read from text; any other tag returns false and its
              // value is ignored here.
              case VOdxTagEnum.OT_DefMode:
                 SetDefMode(iValue);
                 break;
              default:
                  return false;
            }
            return true;
        }
    }
}
