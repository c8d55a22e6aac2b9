/*
 * Models a DTC element of the ODX model. Parsing callbacks (HandleTag, HandleString, HandleInt,
 * HandleByte) pass tag values to setters, and each setter stores its value and calls OnChanged.
 * The optional level, OID and display trouble code each have a separate presence flag that Has*
 * reports, and the Reset* methods clear only that flag. As an IReferencable, it keeps the links
 * that point to it in mReferences and hands registration and ID changes to
 * VReferencableImplemenation. As an IDtcProxy, it answers as the concrete DTC, unlike VDtcLink, so
 * VDtcProxyCollection can hold both kinds side by side.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable]
    public class VDtc : VOdxElement, IReferencable, IDtcProxy
    {
        /// <summary>
        /// The text child stays null until SetText or an OT_Text tag supplies one, and HasText
        /// tests for that null.
        /// </summary>
        protected VText mText;
        /// <summary>
        /// This collection is owned by this element and handed out by References(). In the copy
        /// constructor it starts empty instead of being copied from the source.
        /// </summary>
        protected VOdxlinkCollection mReferences;
        protected VSdgCollection mSdgCollection;
        /// <summary>
        /// Presence flags for the optional level, OID and display trouble code. The first
        /// constructor sets each to false, and the matching setter sets it.
        /// </summary>
        protected bool mHasLevel;
        protected bool mHasOid;
        protected bool mHasDisplayTroubleCode;
        /// <summary>
        /// This value means something only while mHasLevel is true, because ResetLevel leaves the
        /// old byte in place.
        /// </summary>
        protected byte mLevel;
        protected int mTroubleCode;
        protected string mOid;
        protected string mDisplayTroubleCode;
        protected string mShortName;
        protected string mId;

        public VDtc(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
          : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
            this.mReferences = new VOdxlinkCollection((VOdxElement)this);
            this.mSdgCollection = new VSdgCollection((VOdxElement)this);
            this.mHasLevel = false;
            this.mHasOid = false;
            this.mHasDisplayTroubleCode = false;
        }

        /// <summary>
        /// Makes a deep copy under a new parent. Scalars and flags are copied, and the SDG
        /// collection and the text are cloned with this as their parent. The reference collection
        /// starts empty, so links that pointed at the source are not carried over to the copy.
        /// </summary>
        public VDtc(VDtc iRhs, VOdxElement iParent)
          : base((VOdxElement)iRhs, iParent)
        {
            this.mShortName = iRhs.GetShortName();
            this.mTroubleCode = iRhs.GetTroubleCode();
            this.mDisplayTroubleCode = iRhs.GetDisplayTroubleCode();
            this.mHasDisplayTroubleCode = iRhs.HasDisplayTroubleCode();
            this.mLevel = iRhs.GetLevel();
            this.mHasLevel = iRhs.HasLevel();
            this.mSdgCollection = new VSdgCollection(iRhs.SdgCollection(), (VOdxElement)this);
            this.mId = iRhs.GetId();
            this.mReferences = new VOdxlinkCollection((VOdxElement)this);
            this.mHasOid = iRhs.HasOid();
            this.mOid = iRhs.GetOid();
            // Text is optional, so a source without text leaves mText null in the copy.
            if (!iRhs.HasText())
                return;
            VText vtext = iRhs.GetText().Clone((VOdxElement)this);
            this.mText = vtext;
        }

        public VDtc Clone(VOdxElement iParent)
        {
            return new VDtc(this, iParent);
        }

        /// <summary>
        /// IDtcProxy form of Clone, which VDtcProxyCollection's copy constructor calls for each
        /// entry without knowing its concrete type.
        /// </summary>
        public IDtcProxy CloneDtcProxy(VOdxElement iParent)
        {
            return (IDtcProxy)this.Clone(iParent);
        }

        public VText GetText()
        {
            return this.mText;
        }

        public void SetText(VText iText)
        {
            this.mText = iText;
            this.OnChanged();
        }

        public bool HasText()
        {
            return this.mText != null;
        }

        public VOdxlinkCollection References()
        {
            return this.mReferences;
        }

        public VSdgCollection SdgCollection()
        {
            return this.mSdgCollection;
        }

        /// <summary>
        /// Returns true only when at least one SDG is held. Both constructors assign the
        /// collection, so Count() is never called on null.
        /// </summary>
        public bool HasSdgCollection()
        {
            return this.mSdgCollection.Count() > 0;
        }

        public byte GetLevel()
        {
            return this.mLevel;
        }

        public void SetLevel(byte iLevel)
        {
            this.mHasLevel = true;
            this.mLevel = iLevel;
            this.OnChanged();
        }

        public bool HasLevel()
        {
            return this.mHasLevel;
        }

        /// <summary>
        /// Clears only the flag. mLevel keeps its value, so GetLevel still returns it, and callers
        /// must check HasLevel first.
        /// </summary>
        public void ResetLevel()
        {
            this.mHasLevel = false;
            this.OnChanged();
        }

        public int GetTroubleCode()
        {
            return this.mTroubleCode;
        }

        public void SetTroubleCode(int iTroubleCode)
        {
            this.mTroubleCode = iTroubleCode;
            this.OnChanged();
        }

        public string GetOid()
        {
            return this.mOid;
        }

        /// <summary>
        /// A null argument marks the OID as absent, and any non-null string marks it present.
        /// </summary>
        public void SetOid(string iOid)
        {
            this.mHasOid = iOid != null;
            this.mOid = iOid;
            this.OnChanged();
        }

        public bool HasOid()
        {
            return this.mHasOid;
        }

        /// <summary>
        /// Like ResetLevel, this drops only the flag, so GetOid still returns the last string.
        /// </summary>
        public void ResetOid()
        {
            this.mHasOid = false;
            this.OnChanged();
        }

        public string GetDisplayTroubleCode()
        {
            return this.mDisplayTroubleCode;
        }

        /// <summary>
        /// Follows the same null rule as SetOid: null marks the display trouble code as absent.
        /// </summary>
        public void SetDisplayTroubleCode(string iDisplayTroubleCode)
        {
            this.mHasDisplayTroubleCode = iDisplayTroubleCode != null;
            this.mDisplayTroubleCode = iDisplayTroubleCode;
            this.OnChanged();
        }

        public bool HasDisplayTroubleCode()
        {
            return this.mHasDisplayTroubleCode;
        }

        public void ResetDisplayTroubleCode()
        {
            this.mHasDisplayTroubleCode = false;
            this.OnChanged();
        }

        public string GetShortName()
        {
            return this.mShortName;
        }

        public void SetShortName(string iShortName)
        {
            this.mShortName = iShortName;
            this.OnChanged();
        }

        public string GetId()
        {
            return this.mId;
        }

        /// <summary>
        /// The old ID is captured before the field is overwritten. IdHasChanged therefore receives
        /// it after the new ID is in place and OnChanged has run. Capturing it after the assignment
        /// would pass the new ID as the old one.
        /// </summary>
        public void SetId(string iId)
        {
            string iId1 = this.mId;
            this.mId = iId;
            this.OnChanged();
            VReferencableImplemenation.IdHasChanged((IReferencable)this, iId1);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDtc(this);
        }

        /// <summary>
        /// IDtcProxy discriminator. A VDtc is never a link, so GetAsDtcRef returns null and
        /// GetAsDtc returns this; VDtcProxyCollection uses these to find the element to parent.
        /// </summary>
        public bool IsDtcRef()
        {
            return false;
        }

        public VDtcLink GetAsDtcRef()
        {
            return (VDtcLink)null;
        }

        public bool IsDtc()
        {
            return true;
        }

        public VDtc GetAsDtc()
        {
            return this;
        }

        /// <summary>
        /// Returns false for any tag other than OT_Text, or when the element is not a VText, so the
        /// caller knows the child was not taken.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Text:
                    VText iText = iElement as VText;
                    if (iText == null)
                        return false;
                    this.SetText(iText);
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The display trouble code and short name go through their setters, so a null display
        /// trouble code is recorded as absent. Any other tag returns false.
        /// </summary>
        public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_DisplayTroubleCode:
                    this.SetDisplayTroubleCode(iValue);
                    break;
                case VOdxTagEnum.OT_ShortName:
                    this.SetShortName(iValue);
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts only OT_TroubleCode and stores the int as received.
        /// </summary>
        public override bool HandleInt(VOdxTagEnum iTagEnum, int iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_TroubleCode:
                    this.SetTroubleCode(iValue);
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts only OT_Level; receiving it sets mHasLevel through SetLevel.
        /// </summary>
        public override bool HandleByte(VOdxTagEnum iTagEnum, byte iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Level:
                    this.SetLevel(iValue);
                    break;
                default:
                    return false;
            }
            return true;
        }

        public VOdxElement GetOdxElement()
        {
            return (VOdxElement)this;
        }

        /// <summary>
        /// Registration of links that point at this DTC is handed to the shared
        /// VReferencableImplemenation helper, with this as the target.
        /// </summary>
        public void Register(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.Register((IReferencable)this, iOdxlinkToRegister);
        }

        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister((IReferencable)this, iOdxlinkToRegister);
        }
    }
}
