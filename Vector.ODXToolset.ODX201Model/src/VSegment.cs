/*
 * Represents a segment with optional source start and end addresses, compressed and uncompressed
 * sizes, an ID and an OID. Links can register against it as a referencable element. Address
 * children are present when their field is non-null. The uint sizes and the OID carry separate
 * presence flags, which the Reset methods clear without erasing the value. An end address and an
 * uncompressed size exclude each other: setting either one drops the other. Parsed input arrives
 * through HandleTag and HandleUInt, each trying the base class first.
 */
namespace Vector.ODXToolset.ODX201Model
{
  [System.Serializable]
  public class VSegment : VQualified, IReferencable
  {
    #region Public

    // Constructors
    public VSegment(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
      // Every new segment starts with an empty reference list of its own.
      mReferences = new VOdxlinkCollection(this);
      mHasSourceEndAddress = false;
      mHasUncompressedSize = false;
      mHasCompressedSize = false;
      mHasOid = false;
    }

    public VSegment(VSegment iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mCompressedSize = iRhs.GetCompressedSize();
      mHasCompressedSize = iRhs.HasCompressedSize();
      mUncompressedSize = iRhs.GetUncompressedSize();
      mHasUncompressedSize = iRhs.HasUncompressedSize();
      mHasSourceEndAddress = iRhs.HasSourceEndAddress();
      mId = iRhs.GetId();
      // The copy gets a fresh, empty reference list; links registered on the source are not
      // carried over.
      mReferences = new VOdxlinkCollection(this);
      mHasOid = iRhs.HasOid();
      mOid = iRhs.GetOid();

      if (iRhs.HasSourceStartAddress())
      {
        VByteStream sourceStartAddress
          = iRhs.GetSourceStartAddress().Clone(this);
        mSourceStartAddress = sourceStartAddress;
      }
      
      if (iRhs.HasSourceEndAddress())
      {
        VByteStream sourceEndAddress
          = iRhs.GetSourceEndAddress().Clone(this);
        mSourceEndAddress = sourceEndAddress;
      }
      
    }

    public new VSegment Clone(VOdxElement iParent)
    {
      return new VSegment(this, iParent);
    }

    // Access
    #region SOURCE_END_ADDRESS Access

    public VByteStream GetSourceEndAddress()
    {
      return mSourceEndAddress;
    }
    /// <summary>
    /// Setting an end address clears only the uncompressed size flag, so HasUncompressedSize turns
    /// false while the number stays stored. Passing null still clears that flag.
    /// </summary>
    public void SetSourceEndAddress(VByteStream iSourceEndAddress)
    {
      // workaround for externally changing models
      ResetUncompressedSize();

      mSourceEndAddress = iSourceEndAddress;

      OnChanged();
    }

    public bool HasSourceEndAddress()
    {
      // Presence is judged from the field, not from mHasSourceEndAddress.
      return !(null == mSourceEndAddress);
    }

    #endregion SOURCE_END_ADDRESS Access

    #region SOURCE_START_ADDRESS Access

    public VByteStream GetSourceStartAddress()
    {
      return mSourceStartAddress;
    }
    public void SetSourceStartAddress(VByteStream iSourceStartAddress)
    {
      mSourceStartAddress = iSourceStartAddress;
      OnChanged();
    }
    public bool HasSourceStartAddress()
    {
      return !(null == mSourceStartAddress);
    }

    #endregion SOURCE_START_ADDRESS Access

    #region ODXLINK REFERENCES

    public VOdxlinkCollection References()
    {
      return mReferences;
    }

    #endregion ODXLINK REFERENCES

    #region ATTRIBUTE ID

    public string GetId()
    {
      return (mId);
    }
    public void SetId(string iId)
    {
      // The previous ID is kept so that IdHasChanged can be given it after the new ID is stored
      // and OnChanged has fired.
      string oldId = mId;
      mId = iId;
      OnChanged();
      VReferencableImplemenation.IdHasChanged(this, oldId);
    }

    #endregion ATTRIBUTE ID

    #region ATTRIBUTE OID

    public string GetOid()
    {
      return (mOid);
    }
    public void SetOid(string iOid)
    {
      // Passing null marks the OID absent. ResetOid below clears only the flag and leaves mOid
      // unchanged.
      mHasOid = (iOid != null);
      mOid = iOid;
      OnChanged();
    }
    public bool HasOid()
    {
      return (mHasOid);
    }
    public void ResetOid()
    {
      mHasOid = false;
      OnChanged();
    }

    #endregion ATTRIBUTE OID

    #region COMPRESSED_SIZE Access

    public uint GetCompressedSize()
    {
      return mCompressedSize;
    }
    public void SetCompressedSize(uint iCompressedSize)
    {
      // A uint cannot be null, so presence lives in the flag; a stored 0 with the flag set counts
      // as present.
      mHasCompressedSize = true;
      mCompressedSize = iCompressedSize;
      OnChanged();
    }
    public bool HasCompressedSize()
    {
      return mHasCompressedSize;
    }
    public void ResetCompressedSize()
    {
      mHasCompressedSize = false;
      OnChanged();
    }

    #endregion COMPRESSED_SIZE Access

    #region UNCOMPRESSED_SIZE Access

    public uint GetUncompressedSize()
    {
      return mUncompressedSize;
    }
    /// <summary>
    /// Clears the SourceEndAddress on success
    /// </summary>
    public bool SetUncompressedSize(uint iUncompressedSize)
    {
      // The end address is dropped by direct field writes rather than SetSourceEndAddress, so only
      // one OnChanged is raised. There is no failure path: the result is always true.
      if (HasSourceEndAddress())
      {
        mSourceEndAddress = null;
        mHasSourceEndAddress = false;
      }

      mUncompressedSize = iUncompressedSize;
      mHasUncompressedSize = true;
      OnChanged();
      return true;
    }
    public bool HasUncompressedSize()
    {
      return mHasUncompressedSize;
    }
    public void ResetUncompressedSize()
    {
      mHasUncompressedSize = false;
      OnChanged();
    }

    #endregion UNCOMPRESSED_SIZE Access

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitSegment(this);
    }

    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // Tags the base class accepts never reach the address cases.
      if (base.HandleTag(iTagEnum, iElement))
      {
        return true;
      }
      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_SourceStartAddress:
          {
            VByteStream element = iElement as VByteStream;
            // An element of the wrong class is refused, and no field changes.
            if (element == null)
            {
              return false;
            }
            SetSourceStartAddress(element);
            break;
          }
        case VOdxTagEnum.OT_SourceEndAddress:
          {
            VByteStream element = iElement as VByteStream;
            if (element == null)
            {
              return false;
            }
            SetSourceEndAddress(element);
            break;
          }
        default:
          return false;
      }
      return true;
    }

    public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
    {
      if (base.HandleUInt(iTagEnum, iValue))
      {
        return true;
      }
      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_CompressedSize:
          SetCompressedSize(iValue);
          break;
        case VOdxTagEnum.OT_UncompressedSize:
          // Because each setter clears the other value, whichever appears later in the input wins.
          // A size after an end address removes the address, and an end address after a size
          // clears the size flag.
          SetUncompressedSize(iValue);
          break;
        default :
          return false;
      }    
      return true;
    }

    #endregion Public
    #region IReferencable Members

    public VOdxElement GetOdxElement()
    {
      return (this);
    }

    public void Register(VOdxlink iOdxlinkToRegister)
    {
      // Link bookkeeping is delegated to the shared helper, with this segment as the target.
      VReferencableImplemenation.Register(this, iOdxlinkToRegister);
    }

    public void DeRegister(VOdxlink iOdxlinkToRegister)
    {
      VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
    }

    #endregion

    #region Protected

    /// <summary>
    /// mHasSourceEndAddress is written alongside mSourceEndAddress, but HasSourceEndAddress reads
    /// the field itself.
    /// </summary>
    protected VByteStream mSourceEndAddress; // Element
    protected VByteStream mSourceStartAddress; // Element
    protected VOdxlinkCollection mReferences; // OdxlinkCollection
    protected bool mHasSourceEndAddress;
    protected bool mHasUncompressedSize;
    protected bool mHasCompressedSize;
    protected bool mHasOid;
    protected string mId;
    protected string mOid;
    protected uint mCompressedSize;
    protected uint mUncompressedSize;

    #endregion Protected
  }
}
