namespace Vector.ODXToolset.ODX201Model
{

using System;

/// <summary>
/// Checksum description that can be the target of links; it holds optional address byte streams, a
/// fill byte, a result, sizes and an algorithm name, each with its own presence flag or null check.
/// </summary>
[Serializable]
public class VChecksum : VQualified, IReferencable
{
	//constructor
	public VChecksum(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
	{
		SetOdxTag(iOdxTagEnum);
		SetRootElement(iOdxElement.GetRootElement());
		// Starts with an empty list of incoming links; an element must exist before links can
		// register with it.
		mReferences = new VOdxlinkCollection(this);
		
		mHasOid = false;
		mHasUncompressedSize = false;
		mHasSourceEndAddress = false;
		mHasChecksumAlg = false;
		mHasCompressedSize = false;
	}
	public VChecksum(VChecksum iRhs, VOdxElement iParent) : base(iRhs, iParent)
	{
		
		mCompressedSize = iRhs.GetCompressedSize();
		mHasCompressedSize = iRhs.HasCompressedSize();
		mChecksumAlg = iRhs.GetChecksumAlg();
		mHasChecksumAlg = iRhs.HasChecksumAlg();
		// This flag is copied but HasSourceEndAddress reads the field itself, so only the cloned
		// address below decides presence.
		mHasSourceEndAddress = iRhs.HasSourceEndAddress();
		mUncompressedSize = iRhs.GetUncompressedSize();
		mHasUncompressedSize = iRhs.HasUncompressedSize();
		mId = iRhs.GetId();
		// Incoming links are not copied; the clone starts with an empty list because links point
		// at the original.
		mReferences = new VOdxlinkCollection(this);
		mHasOid = iRhs.HasOid();
		mOid = iRhs.GetOid();
		if (iRhs.HasFillbyte())
		{
			VByteStream tElement = iRhs.GetFillbyte().Clone(this);
			mFillbyte = tElement;
		}
		if (iRhs.HasSourceStartAddress())
		{
			VByteStream tElement = iRhs.GetSourceStartAddress().Clone(this);
			mSourceStartAddress = tElement;
		}
		if (iRhs.HasSourceEndAddress())
		{
			VByteStream tElement = iRhs.GetSourceEndAddress().Clone(this);
			mSourceEndAddress = tElement;
		}
		if (iRhs.HasChecksumResult())
		{
			VChecksumResult tElement = iRhs.GetChecksumResult().Clone(this);
			mChecksumResult = tElement;
		}
	}
	/// <summary>
	/// Copy the object (deep copy)
	/// </summary>
	public VChecksum Clone(VOdxElement iParent)
	{
		return new VChecksum(this, iParent);
	}

	//SourceEndAddress
	/// <summary>
	/// Get the value of the SourceEndAddress field
	/// </summary>
	public VByteStream GetSourceEndAddress()
	{
		return (VByteStream)(mSourceEndAddress);
	}
	/// <summary>
	/// Set the value of the SourceEndAddress field
	/// </summary>
	public void SetSourceEndAddress(VByteStream iSourceEndAddress)
	{
		// A source end address and an uncompressed size exclude each other: setting one clears the
		// other.
		ResetUncompressedSize();
		mSourceEndAddress = iSourceEndAddress;
		OnChanged();
	}
	/// <summary>
	/// Check if the element has an SourceEndAddress
	/// </summary>
	public Boolean HasSourceEndAddress()
	{
		return mSourceEndAddress != null;
	}

	//SourceStartAddress
	/// <summary>
	/// Get the value of the SourceStartAddress field
	/// </summary>
	public VByteStream GetSourceStartAddress()
	{
		return (VByteStream)(mSourceStartAddress);
	}
	/// <summary>
	/// Set the value of the SourceStartAddress field
	/// </summary>
	public void SetSourceStartAddress(VByteStream iSourceStartAddress)
	{
		mSourceStartAddress = iSourceStartAddress;
		OnChanged();
	}
	/// <summary>
	/// Check if the element has an SourceStartAddress
	/// </summary>
	public Boolean HasSourceStartAddress()
	{
		return mSourceStartAddress != null;
	}

	//Fillbyte
	/// <summary>
	/// Get the value of the Fillbyte field
	/// </summary>
	public VByteStream GetFillbyte()
	{
		return (VByteStream)(mFillbyte);
	}
	/// <summary>
	/// Set the value of the Fillbyte field
	/// </summary>
	public void SetFillbyte(VByteStream iFillbyte)
	{
		mFillbyte = iFillbyte;
		OnChanged();
	}
	/// <summary>
	/// Check if the element has an Fillbyte
	/// </summary>
	public Boolean HasFillbyte()
	{
		return mFillbyte != null;
	}

	//ChecksumResult
	/// <summary>
	/// Get the value of the ChecksumResult field
	/// </summary>
	public VChecksumResult GetChecksumResult()
	{
		return (VChecksumResult)(mChecksumResult);
	}
	/// <summary>
	/// Set the value of the ChecksumResult field
	/// </summary>
	public void SetChecksumResult(VChecksumResult iChecksumResult)
	{
		if (mChecksumResult != null && this.IsInEditMode)
		{
			mChecksumResult.Accept(new IdRefMapRemover(GetRootElement()));
		}
		mChecksumResult = iChecksumResult;
		OnChanged();
		if (iChecksumResult != null && this.IsInEditMode)
		{
			InvokeIdRefMapAdderAndLinkResolver(iChecksumResult);
		}
	}
	/// <summary>
	/// Check if the element has an ChecksumResult
	/// </summary>
	public Boolean HasChecksumResult()
	{
		return mChecksumResult != null;
	}

	//References
	/// <summary>
	/// Get the collection of all outgoing odxlinks from this element
	/// </summary>
	public VOdxlinkCollection References()
	{
		return (VOdxlinkCollection)(mReferences);
	}

	//Oid
	/// <summary>
	/// Get the value of the Oid field
	/// </summary>
	public String GetOid()
	{
		return (String)(mOid);
	}
	/// <summary>
	/// Set the value of the Oid field
	/// </summary>
	public void SetOid(String iOid)
	{
		// A null Oid marks the field absent; ResetOid clears only the flag and keeps the old
		// string.
		mHasOid = (iOid != null);
		mOid = iOid;
		OnChanged();
	}
	/// <summary>
	/// Check if the element has an Oid
	/// </summary>
	public Boolean HasOid()
	{
		return mHasOid;
	}
	/// <summary>
	/// Reset the value of the Oid field
	/// </summary>
	public void ResetOid()
	{
		mHasOid = false;
		OnChanged();
	}

	//Id
	/// <summary>
	/// Get the value of the Id field
	/// </summary>
	public String GetId()
	{
		return (String)(mId);
	}
	/// <summary>
	/// Set the value of the Id field
	/// </summary>
	public void SetId(String iId)
	{
		var oldId = mId;
		mId = iId;
		OnChanged();
		// Called after the new id is stored so registered links can be updated from oldId to the
		// current id.
		VReferencableImplemenation.IdHasChanged(this, oldId/*old*/);
	}

	//ChecksumAlg
	/// <summary>
	/// Get the value of the ChecksumAlg field
	/// </summary>
	public String GetChecksumAlg()
	{
		return (String)(mChecksumAlg);
	}
	/// <summary>
	/// Set the value of the ChecksumAlg field
	/// </summary>
	public void SetChecksumAlg(String iChecksumAlg)
	{
		// A null algorithm marks the field absent; ResetChecksumAlg clears only the flag.
		mHasChecksumAlg = (iChecksumAlg != null);
		mChecksumAlg = iChecksumAlg;
		OnChanged();
	}
	/// <summary>
	/// Check if the element has an ChecksumAlg
	/// </summary>
	public Boolean HasChecksumAlg()
	{
		return mHasChecksumAlg;
	}
	/// <summary>
	/// Reset the value of the ChecksumAlg field
	/// </summary>
	public void ResetChecksumAlg()
	{
		mHasChecksumAlg = false;
		OnChanged();
	}

	//UncompressedSize
	/// <summary>
	/// Get the value of the UncompressedSize field
	/// </summary>
	public UInt32 GetUncompressedSize()
	{
		return (UInt32)(mUncompressedSize);
	}
	/// <summary>
	/// Set the value of the UncompressedSize field
	/// </summary>
	public bool SetUncompressedSize(UInt32 iUncompressedSize)
	{
		if (HasSourceEndAddress())
		{
			// The end address is dropped directly, not through its setter, so no extra reset or
			// change event happens here.
			mSourceEndAddress = null;
			mHasSourceEndAddress = false;
		}
		mUncompressedSize = iUncompressedSize;
		OnChanged();
		
		// The flag is set only after OnChanged has run, so change handlers still see the old
		// presence state.
		mHasUncompressedSize = true;
		// Always returns true.
		return true;
	}
	/// <summary>
	/// Check if the element has an UncompressedSize
	/// </summary>
	public Boolean HasUncompressedSize()
	{
		return mHasUncompressedSize;
	}
	/// <summary>
	/// Reset the value of the UncompressedSize field
	/// </summary>
	public void ResetUncompressedSize()
	{
		mHasUncompressedSize = false;
		OnChanged();
	}

	//CompressedSize
	/// <summary>
	/// Get the value of the CompressedSize field
	/// </summary>
	public UInt32 GetCompressedSize()
	{
		return (UInt32)(mCompressedSize);
	}
	/// <summary>
	/// Set the value of the CompressedSize field
	/// </summary>
	public void SetCompressedSize(UInt32 iCompressedSize)
	{
		// Zero is a valid size; presence is carried by the flag, not by the value.
		mHasCompressedSize = true;
		mCompressedSize = iCompressedSize;
		OnChanged();
	}
	/// <summary>
	/// Check if the element has an CompressedSize
	/// </summary>
	public Boolean HasCompressedSize()
	{
		return mHasCompressedSize;
	}
	/// <summary>
	/// Reset the value of the CompressedSize field
	/// </summary>
	public void ResetCompressedSize()
	{
		mHasCompressedSize = false;
		OnChanged();
	}

	//Visitor-Pattern
	/// <summary>
	/// Implement the visitor pattern
	/// </summary>
	public override void Accept(VOdxElementVisitor visitor)
	{
		
		visitor.VisitChecksum(this);
	}

	//Handlers
	/// <summary>
	/// Implement the ODX handler
	/// </summary>
	public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
	{
		// Base-class tags take precedence over the ones below.
		if (base.HandleTag(iTagEnum, iElement))
		{
			return true;
		}
		
		switch(iTagEnum)
		{
			case VOdxTagEnum.OT_Fillbyte:
				{
					VByteStream tByteStream = iElement as VByteStream;
					if (tByteStream == null)
					{
						return false;
					}
					this.SetFillbyte(tByteStream);
					
					break;
				}
			case VOdxTagEnum.OT_SourceStartAddress:
				{
					VByteStream tByteStream = iElement as VByteStream;
					if (tByteStream == null)
					{
						return false;
					}
					this.SetSourceStartAddress(tByteStream);
					
					break;
				}
			case VOdxTagEnum.OT_SourceEndAddress:
				{
					VByteStream tByteStream = iElement as VByteStream;
					if (tByteStream == null)
					{
						return false;
					}
					this.SetSourceEndAddress(tByteStream);
					
					break;
				}
			case VOdxTagEnum.OT_ChecksumResult:
				{
					VChecksumResult tChecksumResult = iElement as VChecksumResult;
					if (tChecksumResult == null)
					{
						return false;
					}
					this.SetChecksumResult(tChecksumResult);
					
					break;
				}
			default:
				return false;
		}
		return true;
	}
	
	
	/// <summary>
	/// Numeric children are routed by tag; unknown tags return false so other handlers can claim
	/// them.
	/// </summary>
	public override Boolean HandleUInt(VOdxTagEnum iTagEnum, UInt32 iValue)
	{
		if (base.HandleUInt(iTagEnum, iValue))
		{
			return true;
		}
		
		switch(iTagEnum)
		{
			case VOdxTagEnum.OT_CompressedSize:
				{
					this.SetCompressedSize(iValue);
					break;
				}
			case VOdxTagEnum.OT_UncompressedSize:
				{
					// When parsed, an uncompressed size removes an end address read earlier,
					// because the setter clears it.
					this.SetUncompressedSize(iValue);
					break;
				}
			default:
				return false;
		}
		return true;
	}
	
	
	public override Boolean HandleString(VOdxTagEnum iTagEnum, String iValue)
	{
		if (base.HandleString(iTagEnum, iValue))
		{
			return true;
		}
		
		switch(iTagEnum)
		{
			case VOdxTagEnum.OT_ChecksumAlg:
				{
					this.SetChecksumAlg(iValue);
					break;
				}
			default:
				return false;
		}
		return true;
	}
	
	
	/// <summary>
	/// true: OdxElement is an Odxlink target object
	/// </summary>
	public VOdxElement GetOdxElement()
	{
		return this;
	}
	/// <summary>
	/// Register an incoming odxlink
	/// </summary>
	public void Register(VOdxlink iOdxlinkToRegister)
	{
		
		// Registration and deregistration share one implementation with the other link targets.
		VReferencableImplemenation.Register(this, iOdxlinkToRegister);
		
		
	}
	/// <summary>
	/// DeRegister an incoming odxlink
	/// </summary>
	public void DeRegister(VOdxlink iOdxlinkToRegister)
	{
		
		VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
		
		
	}
	
	protected Vector.ODXToolset.ODX201Model.VByteStream mSourceEndAddress;

	protected Vector.ODXToolset.ODX201Model.VByteStream mSourceStartAddress;

	protected Vector.ODXToolset.ODX201Model.VByteStream mFillbyte;

	protected Vector.ODXToolset.ODX201Model.VChecksumResult mChecksumResult;

	protected Vector.ODXToolset.ODX201Model.VOdxlinkCollection mReferences;

	protected Boolean mHasOid;
	protected Boolean mHasUncompressedSize;
	protected Boolean mHasSourceEndAddress;
	protected Boolean mHasChecksumAlg;
	protected Boolean mHasCompressedSize;
	
	protected String mOid;
	protected String mId;
	protected String mChecksumAlg;
	protected UInt32 mUncompressedSize;
	protected UInt32 mCompressedSize;

}

}
