/*
 * Models a data block that other elements can point to by id. Besides the qualified data held by
 * its base class, it carries an id, an optional OID with a separate presence flag, and a type
 * string. It also holds an optional flashdata link, an optional target address offset, and owned
 * collections of filters, own idents, SDGs, securities and segments. Parsing goes through
 * HandleTag, which lets the base class handle its tags first. Changes raise OnChanged, id changes
 * and link registrations are handed to VReferencableImplemenation together with this element, and
 * References holds the ODX links aimed at this block.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    //Datablock
    [Serializable]
    public class VDatablock : VQualified, IReferencable
    {
        /// <summary>
        /// Optional. Replacing it detaches the old link from its target's reference list; see
        /// SetFlashdataRef.
        /// </summary>
        protected VFlashdataLink          mFlashdataRef              = null;
        protected VTargetAddrOffset       mTargetAddrOffset          = null;
        /// <summary>
        /// Holds the ODX links that target this data block. It starts empty in both constructors
        /// and is not copied by the copy constructor.
        /// </summary>
        protected VOdxlinkCollection      mReferences                = null;
        protected VFilterCollection       mFilterCollection          = null;
        protected VOwnIdentCollection     mOwnIdentCollection        = null;
        protected VSdgCollection          mSdgCollection             = null;
        protected VSecurityCollection     mSecurityCollection        = null;
        protected VSegmentCollection      mSegmentCollection         = null;
        /// <summary>
        /// Presence of the OID is tracked here rather than by mOid being null, because ResetOid
        /// clears only this flag.
        /// </summary>
        protected bool                    mHasOid                    = false;

        protected String mType;
        protected String mOid;
        protected String mId;

        /// <summary>
        /// Every owned collection is created empty here with this block as parent. The collection
        /// getters therefore never return null, and the Has methods can test Count directly.
        /// </summary>
        public VDatablock(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) 
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mReferences = new VOdxlinkCollection(this);
       
            
            mFilterCollection = new VFilterCollection(this);
        
            
            mOwnIdentCollection = new VOwnIdentCollection(this);
        
            
            mSdgCollection = new VSdgCollection(this);
        
            
            mSecurityCollection = new VSecurityCollection(this);
        
            
            mSegmentCollection = new VSegmentCollection(this);
        
            mHasOid = false;
        }

        /// <summary>
        /// The owned collections are deep-copied with this block as parent, and the id, OID, OID
        /// flag and type are copied as values. The references list is made new and empty, so links
        /// registered on the source do not appear on the copy. The flashdata link and target offset
        /// are cloned only when present.
        /// </summary>
        public VDatablock(VDatablock iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            
            mFilterCollection = new VFilterCollection(iRhs.FilterCollection(), this);
    
            
            mSegmentCollection = new VSegmentCollection(iRhs.SegmentCollection(), this);
    
            
            mOwnIdentCollection = new VOwnIdentCollection(iRhs.OwnIdentCollection(), this);
    
            
            mSecurityCollection = new VSecurityCollection(iRhs.SecurityCollection(), this);
    
            
            mSdgCollection = new VSdgCollection(iRhs.SdgCollection(), this);
    
            mId = iRhs.GetId();
            mReferences = new VOdxlinkCollection(this);
            mHasOid = iRhs.HasOid();
            mOid = iRhs.GetOid();
            mType = iRhs.GetType();

                if (iRhs.HasFlashdataRef()) 
                {
                    VFlashdataLink flashdataRef = iRhs.GetFlashdataRef().Clone(this);
                    mFlashdataRef = flashdataRef;
                }

                if (iRhs.HasTargetAddrOffset()) 
                {
                    VTargetAddrOffset targetAddrOffset = iRhs.GetTargetAddrOffset().CloneTargetAddrOffset(this);
                    mTargetAddrOffset = targetAddrOffset;
                }


        }

        public VDatablock Clone(VOdxElement iParent)
        {
            return new VDatablock(this, iParent);
        }


        // QR720 Flashdata Reference
            //FlashdataRef
        public VFlashdataLink GetFlashdataRef() 
        {
            return mFlashdataRef;
        }

        /// <summary>
        /// If the current flashdata link is an ODX link with a resolved target, that link is
        /// removed from the target's References list before the field is replaced, so the old
        /// target no longer lists it. OnChanged is raised before the assignment, and no edit-mode
        /// id-map step runs here.
        /// </summary>
        public void SetFlashdataRef(VFlashdataLink iFlashdataRef) 
        {
            if (mFlashdataRef != null && mFlashdataRef.HasLink() && mFlashdataRef.GetLink().IsOdxlink())
            {
                VOdxlink odxlink = mFlashdataRef.GetLink().GetAsOdxlink();
                if (mFlashdataRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable referencable = mFlashdataRef.GetLink().GetAsOdxlink().GetReferencable();
                    referencable.References().Remove(odxlink);//in this list there might be references to this FlashdataLink from the Flashdataobject
                }
            }
		    
		    OnChanged(); 
		    mFlashdataRef = iFlashdataRef; 
        }

        public  bool HasFlashdataRef() 
        {
            return !(mFlashdataRef == null);
        }

        // Target Address Offset
            //TargetAddrOffset
        public VTargetAddrOffset GetTargetAddrOffset() 
        {
            return mTargetAddrOffset;
        }

        /// <summary>
        /// In edit mode the old offset's ids are removed from the root's map before the
        /// replacement. After OnChanged, the new offset is registered and its links are resolved. A
        /// null argument only removes.
        /// </summary>
        public void SetTargetAddrOffset(VTargetAddrOffset iTargetAddrOffset) 
        {
            if (mTargetAddrOffset != null && IsInEditMode)
            {
                 mTargetAddrOffset.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mTargetAddrOffset = iTargetAddrOffset;
            OnChanged();
            if (iTargetAddrOffset != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iTargetAddrOffset);
            }
        }

        public bool HasTargetAddrOffset()
        {
            return !(mTargetAddrOffset == null);
        }



        public  VOdxlinkCollection   References()
        {
            return mReferences;
        }

        public VFilterCollection FilterCollection()
        {
            return mFilterCollection;
        }

        /// <summary>
        /// The collections always exist, so each Has method means non-empty. A block with zero
        /// filters returns false even though FilterCollection() returns an object.
        /// </summary>
        public bool HasFilterCollection()
        {
            return mFilterCollection.Count() > 0;
        }


        public VOwnIdentCollection OwnIdentCollection()
        {
            return mOwnIdentCollection;
        }

        public bool HasOwnIdentCollection()
        {
            return mOwnIdentCollection.Count() > 0;
        }


        public VSdgCollection SdgCollection()
        {
            return mSdgCollection;
        }

        public bool HasSdgCollection()
        {
            return mSdgCollection.Count() > 0;
        }


        public VSecurityCollection SecurityCollection()
        {
            return mSecurityCollection;
        }

        public bool HasSecurityCollection()
        {
            return mSecurityCollection.Count() > 0;
        }


        public VSegmentCollection SegmentCollection()
        {
            return mSegmentCollection;
        }

        public bool HasSegmentCollection()
        {
            return mSegmentCollection.Count() > 0;
        }

        /// <summary>
        /// Returns the stored type string. For calls made through a VDatablock reference, this
        /// method hides object.GetType.
        /// </summary>
        public String GetType()
        {
            return mType;
        }
    


        public void SetType(String iType)
        {
            mType = iType;
            OnChanged();
        }

        public String GetOid()
        {
            return mOid;
        }
    
        /// <summary>
        /// A null OID clears the presence flag and any other value sets it. For example,
        /// SetOid("x") makes HasOid true, and SetOid(null) makes it false.
        /// </summary>
        public void SetOid(String iOid)
        {
            mHasOid = (iOid != null);
            mOid = iOid;
            OnChanged();
        }

    
        public Boolean HasOid()
        {
            return mHasOid;
        }

        /// <summary>
        /// Only the flag is cleared and the old string stays in mOid, so HasOid, not GetOid,
        /// decides whether an OID is present.
        /// </summary>
        public void ResetOid()
        {
            mHasOid = false;
            OnChanged();
        }


        public String GetId()
        {
            return mId;
        }

        /// <summary>
        /// The old id is kept so that, once the new id is stored and listeners are notified,
        /// VReferencableImplemenation receives both this element with its new id and the previous
        /// id.
        /// </summary>
        public void SetId(String iId)
        {
            String oldId = mId;
            mId = iId;
            OnChanged();
            VReferencableImplemenation.IdHasChanged(this, oldId);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDatablock(this);
        }

        /// <summary>
        /// Base-class tags are consumed first, and only tags the base does not handle reach the
        /// switch. Both offset tags map to the same slot, so a negative and a positive offset
        /// replace each other. Wrong element types and unknown tags return false.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }
            switch(iTagEnum)
                {
                case VOdxTagEnum.OT_FlashdataRef:
                    {
                        VFlashdataLink castedElement = iElement as VFlashdataLink;
                        if (castedElement == null)
                        {
                            return false;
                        }
                        SetFlashdataRef(castedElement);
                    }
                    break;
                case VOdxTagEnum.OT_NegOffset:
                case VOdxTagEnum.OT_PosOffset:
                    {
                        VTargetAddrOffset castedElement = iElement as VTargetAddrOffset;
                        if (castedElement == null)
                        {
                            return false;
                        }
                        SetTargetAddrOffset(castedElement);
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

        public VOdxElement GetOdxElement()
        {
            return this;
        }

        /// <summary>
        /// Register and DeRegister pass the link, together with this block, to
        /// VReferencableImplemenation.
        /// </summary>
        public void Register(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }

        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }
    }
}
