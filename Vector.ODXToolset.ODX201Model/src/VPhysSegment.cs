/*
 * Abstract base for physical memory segments. Through VQualified each segment is named, and it
 * carries an optional start address and fill byte, an optional block size, an ID with an optional
 * OID, and a collection of the ODX links that point to it. As an IReferencable it records incoming
 * links through Register and DeRegister, and it reports ID changes to the shared referencable
 * helper. Reading runs through HandleTag and HandleUInt, each of which first offers the tag to the
 * base. Cloning copies scalars, deep-copies the byte streams and starts the copy with an empty
 * reference list.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable()]
    public abstract class VPhysSegment : VQualified, IReferencable
    {
        #region Constructors
        public VPhysSegment(VOdxElement iOdxElement)
            : base(iOdxElement)
        {
            // The base parent constructors do not set the root, so it is taken from the creating
            // element.
            this.SetRootElement(iOdxElement.GetRootElement());
            // The reference list is owned by this segment and starts empty.
            this.mReferences = new VOdxlinkCollection(this);
            this.mHasOid = false;
            this.mHasBlockSize = false;
        }

        public VPhysSegment(VPhysSegment iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            this.mBlockSize = iRhs.GetBlockSize();
            this.mHasBlockSize = iRhs.HasBlockSize();
            // The ID string is copied as-is, so the source and the copy carry the same ID.
            this.mId = iRhs.GetId();
            // Links that point at the source are not carried over; the copy starts with no
            // references.
            this.mReferences = new VOdxlinkCollection(this);
            this.mHasOid = iRhs.HasOid();
            this.mOid = iRhs.GetOid();

            if (iRhs.HasFillbyte())
            {
                // The byte streams are cloned with the new segment as their parent rather than
                // shared.
                VByteStream lFillbyte = iRhs.GetFillbyte().Clone(this);
                this.mFillbyte = lFillbyte;
            }

            if (iRhs.HasStartAddress())
            {
                VByteStream lStartAddress = iRhs.GetStartAddress().Clone(this);
                this.mStartAddress = lStartAddress;
            }
        }
        #endregion

        #region Getter/Setter
        public VByteStream GetStartAddress()
        {
            return this.mStartAddress;
        }

        public void SetStartAddress(VByteStream iStartAddress)
        {
            this.mStartAddress = iStartAddress;
            this.OnChanged();
        }

        public bool HasStartAddress()
        {
            return this.mStartAddress != null;
        }

        public VByteStream GetFillbyte()
        {
            return this.mFillbyte;
        }

        public void SetFillbyte(VByteStream iFillbyte)
        {
            this.mFillbyte = iFillbyte;
            this.OnChanged();
        }

        public bool HasFillbyte()
        {
            return this.mFillbyte != null;
        }

        /// <summary>
        /// Returns the live collection, so removing a link from it changes this segment's list
        /// directly.
        /// </summary>
        public VOdxlinkCollection References()
        {
            return this.mReferences;
        }

        public String GetId()
        {
            return this.mId;
        }

        public void SetId(String iId)
        {
            // The old ID is kept so the helper learns which ID was replaced. OnChanged runs before
            // that notification.
            String oId = this.mId;
            this.mId = iId;
            this.OnChanged();
            VReferencableImplemenation.IdHasChanged(this, oId);
        }

        public String GetOid()
        {
            return this.mOid;
        }

        public void SetOid(String iOid)
        {
            // A null value clears the flag and any other string sets it; the value is stored
            // either way.
            this.mHasOid = iOid != null;
            this.mOid = iOid;
            this.OnChanged();
        }

        public bool HasOid()
        {
            return this.mHasOid;
        }

        public void ResetOid()
        {
            // Clears presence only; GetOid still returns the old string.
            this.mHasOid = false;
            this.OnChanged();
        }

        public uint GetBlockSize()
        {
            return this.mBlockSize;
        }

        public void SetBlockSize(uint iBlockSize)
        {
            // Any value, including 0, counts as present, so HasBlockSize distinguishes a block
            // size that was never given from a zero.
            this.mHasBlockSize = true;
            this.mBlockSize = iBlockSize;
            this.OnChanged();
        }

        public bool HasBlockSize()
        {
            return this.mHasBlockSize;
        }

        public void ResetBlockSize()
        {
            // Clears presence only; GetBlockSize keeps the old number.
            this.mHasBlockSize = false;
            this.OnChanged();
        }
        #endregion

        #region ODX Read Functions
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // VQualified handles DESC and LONG-NAME first.
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Fillbyte:
                    {
                        VByteStream lFillbyte = iElement as VByteStream;
                        if (null == lFillbyte)
                        {
                            return false;
                        }

                        this.SetFillbyte(lFillbyte);
                    }
                    break;

                case VOdxTagEnum.OT_StartAddress:
                    {
                        VByteStream lStartAddress = iElement as VByteStream;
                        if (null == lStartAddress)
                        {
                            return false;
                        }

                        this.SetStartAddress(lStartAddress);
                    }
                    break;

                default:
                    return false;
            }

            return true;
        }

        public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
        {
            // VQualified does not override HandleUInt, so this call reaches VOdxElement's default
            // and returns false.
            if (base.HandleUInt(iTagEnum, iValue))
            {
                return true;
            }

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_BlockSize:
                    {
                        this.SetBlockSize(iValue);
                    }
                    break;

                default:
                    return false;
            }

            return true;
        }
        #endregion

        public abstract VPhysSegment ClonePhysSegment(VOdxElement iParent);

        /// <summary>
        /// Fixed name, so subclasses' ODX tags do not change the XML element name or the XPath
        /// segment.
        /// </summary>
        public override string GetXmlTag()
        {
            return "PHYS-SEGMENT";
        }

        public abstract void Accept(VPhysSegmentVisitor visitor);

        /// <summary>
        /// Gives IReferencable users a way back to this object as an element.
        /// </summary>
        public VOdxElement GetOdxElement()
        {
            return this;
        }

        public void Register(VOdxlink iOdxlinkToRegister)
        {
            // Both Register and DeRegister delegate to the shared helper with this segment as the
            // target.
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }

        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }

        #region protected Members
        protected VByteStream mStartAddress;
        protected VByteStream mFillbyte;
        protected VOdxlinkCollection mReferences;
        protected bool mHasOid;
        protected bool mHasBlockSize;
        protected String mId;
        protected String mOid;
        protected uint mBlockSize;
        #endregion
    }
}
