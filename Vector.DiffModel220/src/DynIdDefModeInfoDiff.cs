namespace Vector.DiffModel220
{
	/// <summary>
	/// Provides the diff capabilities for the DynIdDefModeInfo element.
	/// </summary>
	public class DynIdDefModeInfoDiff : OdxElementDiff, IDiffElement
	{
		/// <summary>
		/// Diff information for property 'DefMode'
		/// </summary>
		public PrimitiveTypeDiff<string> DefMode
		{
			get
			{
				IDiffElement el = null;
				// If there is no property dictionary, every property reads as null instead of
				// throwing.
				if(mProperties != null)
				{
					// A missing key leaves el null, so a property that was never recorded reads as
					// null.
					mProperties.TryGetValue("DefMode", out el);
				}
				// The as cast gives null when the entry under this key holds a diff of another
				// type.
				return el as PrimitiveTypeDiff<string>;
			}
			set
			{
				// The key must match the one the getter reads. Assigning through the indexer
				// replaces any diff already stored for it.
				mProperties["DefMode"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'ClearDynDefMessageRef'
		/// </summary>
		public DiagCommLinkDiff ClearDynDefMessageRef
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("ClearDynDefMessageRef", out el);
				}
				return el as DiagCommLinkDiff;
			}
			set
			{
				mProperties["ClearDynDefMessageRef"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'ReadDynDefMessageRef'
		/// </summary>
		public DiagCommLinkDiff ReadDynDefMessageRef
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("ReadDynDefMessageRef", out el);
				}
				return el as DiagCommLinkDiff;
			}
			set
			{
				mProperties["ReadDynDefMessageRef"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'DynDefMessageRef'
		/// </summary>
		public DiagCommLinkDiff DynDefMessageRef
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("DynDefMessageRef", out el);
				}
				return el as DiagCommLinkDiff;
			}
			set
			{
				// The three message references use separate keys, so setting one never touches the
				// others.
				mProperties["DynDefMessageRef"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'ByteStreamCollection'
		/// </summary>
		public ByteStreamCollectionDiff ByteStreamCollection
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("ByteStreamCollection", out el);
				}
				return el as ByteStreamCollectionDiff;
			}
			set
			{
				mProperties["ByteStreamCollection"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'TableLinkCollection'
		/// </summary>
		public TableLinkCollectionDiff TableLinkCollection
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("TableLinkCollection", out el);
				}
				return el as TableLinkCollectionDiff;
			}
			set
			{
				mProperties["TableLinkCollection"] = value;
			}
		}
		
		/// <summary>
		/// Left item to compare
		/// </summary>
		public new Vector.ODXToolset.ODX220Model.VDynIdDefModeInfo Left
		{
			get
			{
				// Hides the base Left with a typed view of the shared field. A value of another
				// model type reads as null here.
				return mLeft as Vector.ODXToolset.ODX220Model.VDynIdDefModeInfo;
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
		public new Vector.ODXToolset.ODX220Model.VDynIdDefModeInfo Right
		{
			get
			{
				return mRight as Vector.ODXToolset.ODX220Model.VDynIdDefModeInfo;
			}
			set
			{
				mRight = value;
			}
		}
		
		/// <summary>
		/// Creates a new instance of the DynIdDefModeInfoDiff class.
		/// </summary>
		/// <param name="left">Left item to compare</param>
		/// <param name="right">Right item to compare</param>
		/// <param name="result">Result of comparison</param>
		public DynIdDefModeInfoDiff(Vector.ODXToolset.ODX220Model.VDynIdDefModeInfo left, Vector.ODXToolset.ODX220Model.VDynIdDefModeInfo right, DiffResult result)
			: base(left,right,result)
		{
		}
		
		/// <summary>
		/// Creates a new instance of the DynIdDefModeInfoDiff class.
		/// </summary>
		/// <param name="left">Left item to compare</param>
		/// <param name="right">Right item to compare</param>
		public DynIdDefModeInfoDiff(Vector.ODXToolset.ODX220Model.VDynIdDefModeInfo left, Vector.ODXToolset.ODX220Model.VDynIdDefModeInfo right)
			: this(left,right,DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Creates a new instance of the DynIdDefModeInfoDiff class.
		/// </summary>
		private DynIdDefModeInfoDiff()
			:this(null,null,DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Used by visitor classes to traverse diff objects
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			// Calls the overload for this element type, so the visitor needs no type check of its
			// own.
			visitor.VisitDynIdDefModeInfo(this);
		}
		
		/// <summary>
		/// Used by visitor classes to traverse odx objects
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// Added items are taken from Right. Every other result, Unknown included, passes Left.
			if (Result == DiffResult.Added)
			{
			    visitor.VisitDynIdDefModeInfo(Right);
			}
			else
			{
			   visitor.VisitDynIdDefModeInfo(Left);
			}
		}
	}
}
