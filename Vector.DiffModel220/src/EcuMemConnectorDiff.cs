namespace Vector.DiffModel220
{
	/// <summary>
	/// Provides the diff capabilities for the EcuMemConnector element.
	/// </summary>
	public class EcuMemConnectorDiff : QualifiedDiff, IDiffElement
	{
		/// <summary>
		/// Diff information for property 'AdminData'
		/// </summary>
		public AdminDataDiff AdminData
		{
			get
			{
				IDiffElement el = null;
				// If there is no property dictionary, every property of this class reads as null.
				if(mProperties != null)
				{
					// A missing key leaves el null, so an unrecorded property reads as null.
					mProperties.TryGetValue("AdminData", out el);
				}
				// The as cast also yields null when the stored diff is of another type.
				return el as AdminDataDiff;
			}
			set
			{
				// Assigning through the indexer replaces any earlier diff under this key. The key
				// must match the getter's string exactly.
				mProperties["AdminData"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'FlashClassCollection'
		/// </summary>
		public FlashClassCollectionDiff FlashClassCollection
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("FlashClassCollection", out el);
				}
				return el as FlashClassCollectionDiff;
			}
			set
			{
				mProperties["FlashClassCollection"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'SessionDescCollection'
		/// </summary>
		public SessionDescCollectionDiff SessionDescCollection
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("SessionDescCollection", out el);
				}
				return el as SessionDescCollectionDiff;
			}
			set
			{
				mProperties["SessionDescCollection"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'IdentDescCollection'
		/// </summary>
		public IdentDescCollectionDiff IdentDescCollection
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("IdentDescCollection", out el);
				}
				return el as IdentDescCollectionDiff;
			}
			set
			{
				mProperties["IdentDescCollection"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'EcuMemRef'
		/// </summary>
		public EcuMemLinkDiff EcuMemRef
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("EcuMemRef", out el);
				}
				// EcuMemRef holds a link diff, not an EcuMemDiff, and is read back only as
				// EcuMemLinkDiff.
				return el as EcuMemLinkDiff;
			}
			set
			{
				mProperties["EcuMemRef"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'HierarchyElementLinkCollection'
		/// </summary>
		public HierarchyElementLinkCollectionDiff HierarchyElementLinkCollection
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("HierarchyElementLinkCollection", out el);
				}
				return el as HierarchyElementLinkCollectionDiff;
			}
			set
			{
				mProperties["HierarchyElementLinkCollection"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'BaseVariantLinkCollection'
		/// </summary>
		public BaseVariantLinkCollectionDiff BaseVariantLinkCollection
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("BaseVariantLinkCollection", out el);
				}
				return el as BaseVariantLinkCollectionDiff;
			}
			set
			{
				mProperties["BaseVariantLinkCollection"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'SdgCollection'
		/// </summary>
		public SdgCollectionDiff SdgCollection
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("SdgCollection", out el);
				}
				return el as SdgCollectionDiff;
			}
			set
			{
				mProperties["SdgCollection"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'Id'
		/// </summary>
		public PrimitiveTypeDiff<string> Id
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("Id", out el);
				}
				// Id and Oid are compared as plain strings through PrimitiveTypeDiff<string>, each
				// under its own key.
				return el as PrimitiveTypeDiff<string>;
			}
			set
			{
				mProperties["Id"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'Oid'
		/// </summary>
		public PrimitiveTypeDiff<string> Oid
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("Oid", out el);
				}
				return el as PrimitiveTypeDiff<string>;
			}
			set
			{
				mProperties["Oid"] = value;
			}
		}
		
		/// <summary>
		/// Left item to compare
		/// </summary>
		public new Vector.ODXToolset.ODX220Model.VEcuMemConnector Left
		{
			get
			{
				// Hides the base Left with a typed view of the shared field. A value of another
				// model type reads as null here.
				return mLeft as Vector.ODXToolset.ODX220Model.VEcuMemConnector;
			}
			set
			{
				// Writes the shared field, so the base class Left sees the same item.
				mLeft = value;
			}
		}
		/// <summary>
		/// Right item to compare
		/// </summary>
		public new Vector.ODXToolset.ODX220Model.VEcuMemConnector Right
		{
			get
			{
				return mRight as Vector.ODXToolset.ODX220Model.VEcuMemConnector;
			}
			set
			{
				mRight = value;
			}
		}
		
		/// <summary>
		/// Creates a new instance of the EcuMemConnectorDiff class.
		/// </summary>
		/// <param name="left">Left item to compare</param>
		/// <param name="right">Right item to compare</param>
		/// <param name="result">Result of comparison</param>
		public EcuMemConnectorDiff(Vector.ODXToolset.ODX220Model.VEcuMemConnector left, Vector.ODXToolset.ODX220Model.VEcuMemConnector right, DiffResult result)
			: base(left,right,result)
		{
		}
		
		/// <summary>
		/// Creates a new instance of the EcuMemConnectorDiff class.
		/// </summary>
		/// <param name="left">Left item to compare</param>
		/// <param name="right">Right item to compare</param>
		public EcuMemConnectorDiff(Vector.ODXToolset.ODX220Model.VEcuMemConnector left, Vector.ODXToolset.ODX220Model.VEcuMemConnector right)
			: this(left,right,DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Creates a new instance of the EcuMemConnectorDiff class.
		/// </summary>
		private EcuMemConnectorDiff()
			:this(null,null,DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Used by visitor classes to traverse diff objects
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			// Calls the EcuMemConnector overload, so the visitor needs no type check.
			visitor.VisitEcuMemConnector(this);
		}
		
		/// <summary>
		/// Used by visitor classes to traverse odx objects
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// Added connectors are taken from Right. Every other result, Unknown included, passes
			// Left, so Left must be set for those.
			if (Result == DiffResult.Added)
			{
			    visitor.VisitEcuMemConnector(Right);
			}
			else
			{
			   visitor.VisitEcuMemConnector(Left);
			}
		}
	}
}
