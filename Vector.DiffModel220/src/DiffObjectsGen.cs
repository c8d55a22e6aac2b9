/*
 * Holds the comparison of two model objects of the same type, a left and a right, for six element
 * kinds: security, security method, segment, session description, session and session link. Each
 * diff class passes both objects and a DiffResult to its base class. It keeps the diffs of its
 * children in the inherited mProperties dictionary, keyed by the property name as a string, and
 * exposes them through typed properties. Child diffs can themselves hold further diffs, so a tree
 * forms: a session description can hold a session-link diff, which can hold a session diff, which
 * holds a security collection diff. Each class has two visitor entry points. The first hands the
 * diff node to an OdxDiffModelVisitor. The second hands one underlying model object to a
 * VOdxElementVisitor, picking the right side only when the result is Added.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	#region Complex type Security (Own element: Security)
	/// <summary>
	/// Diff node for a pair of VSecurity objects. Its four child diffs are empty until something
	/// stores them in mProperties under the matching key.
	/// </summary>
	public class SecurityDiff : OdxElementDiff, IDiffElement
	{
		#region Specific properties and constructors
		#region Specific properties
		public SecurityMethodDiff SecurityMethod
		{
			get
			{
				// Starts as null, so a null dictionary, a missing key or a value of another type
				// all give null instead of throwing.
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("SecurityMethod", out element);
				// The as cast turns a value of another diff type stored under this key into null,
				// so the key string and cast type here must match what the setter writes.
				return element as SecurityMethodDiff;
			}
			// Unlike the getter, the setter indexes mProperties without a null check, so the
			// dictionary must already exist. A second assignment overwrites the first child stored
			// under the key.
			set { mProperties["SecurityMethod"] = value; }
		}

		public FwSignatureDiff FwSignature
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("FwSignature", out element);
				return element as FwSignatureDiff;
			}
			set { mProperties["FwSignature"] = value; }
		}

		public FwChecksumDiff FwChecksum
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("FwChecksum", out element);
				return element as FwChecksumDiff;
			}
			set { mProperties["FwChecksum"] = value; }
		}

		public ValidityForDiff ValidityFor
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("ValidityFor", out element);
				return element as ValidityForDiff;
			}
			set { mProperties["ValidityFor"] = value; }
		}		
		#endregion // Specific properties

		#region Constructors
		/// <summary>
		/// The only constructor that forwards to the base; the other two chain here.
		/// </summary>
		public SecurityDiff(VSecurity left, VSecurity right, DiffResult result) : base(left, right, result)
		{}

		/// <summary>
		/// Leaves the result as Unknown when the caller has not yet classified the pair.
		/// </summary>
		public SecurityDiff(VSecurity left, VSecurity right) : this(left, right, DiffResult.Unknown)
		{}

	
		/// <summary>
		/// Private, so only code inside the class or reflection can use it. It yields a diff with
		/// neither side set and an Unknown result.
		/// </summary>
		private SecurityDiff() : this(null, null, DiffResult.Unknown)
		{}
		#endregion // Constructors
		#endregion // Specific properties and constructors

		#region Overrides
		/// <summary>
		/// Double dispatch on the diff tree: the visitor receives this diff node, not a model
		/// object.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor)
		{ visitor.VisitSecurity(this); }

		public override void Accept(VOdxElementVisitor visitor)
		{ 
			// Only Added selects the right side. For example, Added calls VisitSecurity(Right),
			// while Unknown or any other result calls VisitSecurity(Left), even when Left is null.
			if (Result == DiffResult.Added)
				visitor.VisitSecurity(Right);
			else
				visitor.VisitSecurity(Left); 
		}

		#region Specific properties
		/// <summary>
		/// Typed view of the base field mLeft. The as cast returns null when mLeft holds an object
		/// of another type.
		/// </summary>
		public VSecurity Left
		{ 
			get { return mLeft as VSecurity; }
			set { mLeft = value; }
		}

		public VSecurity Right
		{ 
			// Typed view of mRight, read by the visitor overload above when the result is Added.
			get { return mRight as VSecurity; }
			set { mRight = value; }
		}
		#endregion
		#endregion // Overrides
	}
	#endregion // Security

	#region Complex type SecurityMethod (Own element: SecurityMethod)
	/// <summary>
	/// Diff node for a pair of VSecurityMethod objects. It follows the same dictionary-backed
	/// pattern as SecurityDiff.
	/// </summary>
	public class SecurityMethodDiff : OdxElementDiff, IDiffElement
	{
		#region Specific properties and constructors
		#region Specific properties
		public PrimitiveTypeDiff<String> BaseMember
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("BaseMember", out element);
				return element as PrimitiveTypeDiff<String>;
			}
			set { mProperties["BaseMember"] = value; }
		}

		/// <summary>
		/// An enum value wrapped in the generic primitive diff, keyed as "Type"; a stored
		/// PrimitiveTypeDiff with another type argument reads back as null.
		/// </summary>
		public PrimitiveTypeDiff<VSessionSubElemType> Type
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Type", out element);
				return element as PrimitiveTypeDiff<VSessionSubElemType>;
			}
			set { mProperties["Type"] = value; }
		}		
		#endregion // Specific properties

		#region Constructors
		public SecurityMethodDiff(VSecurityMethod left, VSecurityMethod right, DiffResult result) : base(left, right, result)
		{}

		/// <summary>
		/// Result defaults to Unknown, as in the other two-argument constructors.
		/// </summary>
		public SecurityMethodDiff(VSecurityMethod left, VSecurityMethod right) : this(left, right, DiffResult.Unknown)
		{}

	
		private SecurityMethodDiff() : this(null, null, DiffResult.Unknown)
		{}
		#endregion // Constructors
		#endregion // Specific properties and constructors

		#region Overrides
		public override void Accept(OdxDiffModelVisitor visitor)
		{ visitor.VisitSecurityMethod(this); }

		public override void Accept(VOdxElementVisitor visitor)
		{ 
			// Added visits Right; every other result visits Left.
			if (Result == DiffResult.Added)
				visitor.VisitSecurityMethod(Right);
			else
				visitor.VisitSecurityMethod(Left); 
		}

		#region Specific properties
		public VSecurityMethod Left
		{ 
			get { return mLeft as VSecurityMethod; }
			set { mLeft = value; }
		}

		public VSecurityMethod Right
		{ 
			get { return mRight as VSecurityMethod; }
			set { mRight = value; }
		}
		#endregion
		#endregion // Overrides
	}
	#endregion // SecurityMethod

	#region Complex type Segment (Own element: Segment)
	/// <summary>
	/// Diff node for a pair of VSegment objects. It derives from QualifiedDiff instead of
	/// OdxElementDiff, but its children use the same string-keyed dictionary.
	/// </summary>
	public class SegmentDiff : QualifiedDiff, IDiffElement
	{
		#region Specific properties and constructors
		#region Specific properties
		/// <summary>
		/// Addresses are compared as byte streams, so they use ByteStreamDiff instead of a
		/// primitive diff.
		/// </summary>
		public ByteStreamDiff SourceStartAddress
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("SourceStartAddress", out element);
				return element as ByteStreamDiff;
			}
			set { mProperties["SourceStartAddress"] = value; }
		}

		/// <summary>
		/// The two size fields share the type PrimitiveTypeDiff&lt;UInt32&gt; but have separate
		/// keys, so swapping the key strings would silently swap the values.
		/// </summary>
		public PrimitiveTypeDiff<UInt32> CompressedSize
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("CompressedSize", out element);
				return element as PrimitiveTypeDiff<UInt32>;
			}
			set { mProperties["CompressedSize"] = value; }
		}

		public PrimitiveTypeDiff<UInt32> UncompressedSize
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("UncompressedSize", out element);
				return element as PrimitiveTypeDiff<UInt32>;
			}
			set { mProperties["UncompressedSize"] = value; }
		}

		public ByteStreamDiff SourceEndAddress
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("SourceEndAddress", out element);
				return element as ByteStreamDiff;
			}
			set { mProperties["SourceEndAddress"] = value; }
		}

		public EncryptCompressMethodDiff EncryptCompressMethod
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("EncryptCompressMethod", out element);
				return element as EncryptCompressMethodDiff;
			}
			set { mProperties["EncryptCompressMethod"] = value; }
		}

		/// <summary>
		/// The keys "Id" and "Oid" repeat across classes, but each diff object has its own
		/// dictionary, so they never collide.
		/// </summary>
		public PrimitiveTypeDiff<String> Id
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Id", out element);
				return element as PrimitiveTypeDiff<String>;
			}
			set { mProperties["Id"] = value; }
		}

		public PrimitiveTypeDiff<String> Oid
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Oid", out element);
				return element as PrimitiveTypeDiff<String>;
			}
			set { mProperties["Oid"] = value; }
		}		
		#endregion // Specific properties

		#region Constructors
		public SegmentDiff(VSegment left, VSegment right, DiffResult result) : base(left, right, result)
		{}

		public SegmentDiff(VSegment left, VSegment right) : this(left, right, DiffResult.Unknown)
		{}

	
		private SegmentDiff() : this(null, null, DiffResult.Unknown)
		{}
		#endregion // Constructors
		#endregion // Specific properties and constructors

		#region Overrides
		public override void Accept(OdxDiffModelVisitor visitor)
		{ visitor.VisitSegment(this); }

		public override void Accept(VOdxElementVisitor visitor)
		{ 
			// Same side choice: Right for Added, Left otherwise.
			if (Result == DiffResult.Added)
				visitor.VisitSegment(Right);
			else
				visitor.VisitSegment(Left); 
		}

		#region Specific properties
		public VSegment Left
		{ 
			get { return mLeft as VSegment; }
			set { mLeft = value; }
		}

		public VSegment Right
		{ 
			get { return mRight as VSegment; }
			set { mRight = value; }
		}
		#endregion
		#endregion // Overrides
	}
	#endregion // Segment

	#region Complex type SessionDesc (Own element: SessionDesc)
	/// <summary>
	/// Diff node for a pair of VSessionDesc objects. Its ten children mix primitive values, links,
	/// collections and identity data.
	/// </summary>
	public class SessionDescDiff : QualifiedDiff, IDiffElement
	{
		#region Specific properties and constructors
		#region Specific properties
		public PrimitiveTypeDiff<String> Partnumber
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Partnumber", out element);
				return element as PrimitiveTypeDiff<String>;
			}
			set { mProperties["Partnumber"] = value; }
		}

		public PrimitiveTypeDiff<UInt32> Priority
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Priority", out element);
				return element as PrimitiveTypeDiff<UInt32>;
			}
			set { mProperties["Priority"] = value; }
		}

		/// <summary>
		/// The session reference is stored as a SessionLinkDiff, which can in turn hold a full
		/// SessionDiff in its Session property.
		/// </summary>
		public SessionLinkDiff SessionSnref
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("SessionSnref", out element);
				return element as SessionLinkDiff;
			}
			set { mProperties["SessionSnref"] = value; }
		}

		public DiagCommLinkDiff DiagCommSnref
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("DiagCommSnref", out element);
				return element as DiagCommLinkDiff;
			}
			set { mProperties["DiagCommSnref"] = value; }
		}

		/// <summary>
		/// Collection children are single diff objects under one key, not one entry per item.
		/// </summary>
		public FlashClassLinkCollectionDiff FlashClassLinkCollection
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("FlashClassLinkCollection", out element);
				return element as FlashClassLinkCollectionDiff;
			}
			set { mProperties["FlashClassLinkCollection"] = value; }
		}

		public SdgCollectionDiff SdgCollection
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("SdgCollection", out element);
				return element as SdgCollectionDiff;
			}
			set { mProperties["SdgCollection"] = value; }
		}

		public AudienceDiff Audience
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Audience", out element);
				return element as AudienceDiff;
			}
			set { mProperties["Audience"] = value; }
		}

		public OwnIdentDiff OwnIdent
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("OwnIdent", out element);
				return element as OwnIdentDiff;
			}
			set { mProperties["OwnIdent"] = value; }
		}

		public PrimitiveTypeDiff<String> Oid
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Oid", out element);
				return element as PrimitiveTypeDiff<String>;
			}
			set { mProperties["Oid"] = value; }
		}

		/// <summary>
		/// The type argument is the enum nested inside VSessionDesc, so the cast succeeds only for
		/// a diff created with exactly that type.
		/// </summary>
		public PrimitiveTypeDiff<VSessionDesc.VDirection> Direction
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Direction", out element);
				return element as PrimitiveTypeDiff<VSessionDesc.VDirection>;
			}
			set { mProperties["Direction"] = value; }
		}		
		#endregion // Specific properties

		#region Constructors
		public SessionDescDiff(VSessionDesc left, VSessionDesc right, DiffResult result) : base(left, right, result)
		{}

		public SessionDescDiff(VSessionDesc left, VSessionDesc right) : this(left, right, DiffResult.Unknown)
		{}

	
		private SessionDescDiff() : this(null, null, DiffResult.Unknown)
		{}
		#endregion // Constructors
		#endregion // Specific properties and constructors

		#region Overrides
		public override void Accept(OdxDiffModelVisitor visitor)
		{ visitor.VisitSessionDesc(this); }

		public override void Accept(VOdxElementVisitor visitor)
		{ 
			// Added visits Right; every other result visits Left.
			if (Result == DiffResult.Added)
				visitor.VisitSessionDesc(Right);
			else
				visitor.VisitSessionDesc(Left); 
		}

		#region Specific properties
		public VSessionDesc Left
		{ 
			get { return mLeft as VSessionDesc; }
			set { mLeft = value; }
		}

		public VSessionDesc Right
		{ 
			get { return mRight as VSessionDesc; }
			set { mRight = value; }
		}
		#endregion
		#endregion // Overrides
	}
	#endregion // SessionDesc

	#region Complex type Session (Own element: Session)
	/// <summary>
	/// Diff node for a pair of VSession objects. Apart from Id and Oid, its children are collection
	/// diffs.
	/// </summary>
	public class SessionDiff : QualifiedDiff, IDiffElement
	{
		#region Specific properties and constructors
		#region Specific properties
		public ExpectedIdentCollectionDiff ExpectedIdentCollection
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("ExpectedIdentCollection", out element);
				return element as ExpectedIdentCollectionDiff;
			}
			set { mProperties["ExpectedIdentCollection"] = value; }
		}

		public ChecksumCollectionDiff ChecksumCollection
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("ChecksumCollection", out element);
				return element as ChecksumCollectionDiff;
			}
			set { mProperties["ChecksumCollection"] = value; }
		}

		/// <summary>
		/// A SecurityDiff for each security entry is expected beneath this collection diff, whose
		/// code is not in this file.
		/// </summary>
		public SecurityCollectionDiff SecurityCollection
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("SecurityCollection", out element);
				return element as SecurityCollectionDiff;
			}
			set { mProperties["SecurityCollection"] = value; }
		}

		public DatablockLinkCollectionDiff DatablockLinkCollection
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("DatablockLinkCollection", out element);
				return element as DatablockLinkCollectionDiff;
			}
			set { mProperties["DatablockLinkCollection"] = value; }
		}

		public SdgCollectionDiff SdgCollection
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("SdgCollection", out element);
				return element as SdgCollectionDiff;
			}
			set { mProperties["SdgCollection"] = value; }
		}

		public PrimitiveTypeDiff<String> Id
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Id", out element);
				return element as PrimitiveTypeDiff<String>;
			}
			set { mProperties["Id"] = value; }
		}

		public PrimitiveTypeDiff<String> Oid
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Oid", out element);
				return element as PrimitiveTypeDiff<String>;
			}
			set { mProperties["Oid"] = value; }
		}		
		#endregion // Specific properties

		#region Constructors
		/// <summary>
		/// Forwards through QualifiedDiff like the segment and session-description diffs.
		/// </summary>
		public SessionDiff(VSession left, VSession right, DiffResult result) : base(left, right, result)
		{}

		public SessionDiff(VSession left, VSession right) : this(left, right, DiffResult.Unknown)
		{}

	
		private SessionDiff() : this(null, null, DiffResult.Unknown)
		{}
		#endregion // Constructors
		#endregion // Specific properties and constructors

		#region Overrides
		public override void Accept(OdxDiffModelVisitor visitor)
		{ visitor.VisitSession(this); }

		public override void Accept(VOdxElementVisitor visitor)
		{ 
			// Added visits Right; every other result visits Left.
			if (Result == DiffResult.Added)
				visitor.VisitSession(Right);
			else
				visitor.VisitSession(Left); 
		}

		#region Specific properties
		public VSession Left
		{ 
			get { return mLeft as VSession; }
			set { mLeft = value; }
		}

		public VSession Right
		{ 
			get { return mRight as VSession; }
			set { mRight = value; }
		}
		#endregion
		#endregion // Overrides
	}
	#endregion // Session

	#region Complex type SessionLink (Own element: SessionLink)
	/// <summary>
	/// Diff node for a pair of VSessionLink objects. It holds the link itself and, optionally, the
	/// diff of the session it points to.
	/// </summary>
	public class SessionLinkDiff : OdxElementDiff, IDiffElement
	{
		#region Specific properties and constructors
		#region Specific properties
		/// <summary>
		/// Typed as the ILinkDiff interface, while the dictionary stores IDiffElement values, so
		/// both accessors convert between them.
		/// </summary>
		public ILinkDiff Link
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Link", out element);
				// Returns null when the stored element does not implement ILinkDiff.
				return element as ILinkDiff;
			}
			// Explicit cast, because the dictionary only accepts IDiffElement. A non-null value
			// that does not implement IDiffElement throws InvalidCastException, and null passes
			// through unchanged.
			set { mProperties["Link"] = (IDiffElement)value; }
		}

		/// <summary>
		/// Holds a nested SessionDiff, so a session reached through a link is compared as a full
		/// subtree under this node.
		/// </summary>
		public SessionDiff Session
		{
			get
			{
				IDiffElement element = null;
				if (mProperties != null)
					mProperties.TryGetValue("Session", out element);
				return element as SessionDiff;
			}
			set { mProperties["Session"] = value; }
		}		
		#endregion // Specific properties

		#region Constructors
		public SessionLinkDiff(VSessionLink left, VSessionLink right, DiffResult result) : base(left, right, result)
		{}

		public SessionLinkDiff(VSessionLink left, VSessionLink right) : this(left, right, DiffResult.Unknown)
		{}

	
		private SessionLinkDiff() : this(null, null, DiffResult.Unknown)
		{}
		#endregion // Constructors
		#endregion // Specific properties and constructors

		#region Overrides
		public override void Accept(OdxDiffModelVisitor visitor)
		{ visitor.VisitSessionLink(this); }

		public override void Accept(VOdxElementVisitor visitor)
		{ 
			// Added visits Right; every other result visits Left, as in the other classes.
			if (Result == DiffResult.Added)
				visitor.VisitSessionLink(Right);
			else
				visitor.VisitSessionLink(Left); 
		}

		#region Specific properties
		public VSessionLink Left
		{ 
			// The as cast returns null when mLeft holds an object other than a VSessionLink.
			get { return mLeft as VSessionLink; }
			set { mLeft = value; }
		}

		public VSessionLink Right
		{ 
			get { return mRight as VSessionLink; }
			set { mRight = value; }
		}
		#endregion
		#endregion // Overrides
	}
	#endregion // SessionLink
}
