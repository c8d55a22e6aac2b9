namespace Vector.DiffModel220
{
	/// <summary>
	/// Provides the diff capabilities for the EcuMem element.
	/// </summary>
	public class EcuMemDiff : QualifiedDiff, IDiffElement
	{
		/// <summary>
		/// Diff information for property 'AdminData'
		/// </summary>
		public AdminDataDiff AdminData
		{
			get
			{
				// el stays null unless the lookup below finds an entry.
				IDiffElement el = null;
				// If there is no property dictionary, the property reads as null instead of
				// throwing.
				if(mProperties != null)
				{
					mProperties.TryGetValue("AdminData", out el);
				}
				// Null when the key is absent or the stored diff is not an AdminDataDiff.
				return el as AdminDataDiff;
			}
			set
			{
				// Replaces any earlier diff for this key. The key string must stay in step with
				// the getter's.
				mProperties["AdminData"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'Mem'
		/// </summary>
		public MemDiff Mem
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("Mem", out el);
				}
				// Mem and PhysMem use separate keys and separate diff types, so one never reads
				// back as the other.
				return el as MemDiff;
			}
			set
			{
				mProperties["Mem"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'PhysMem'
		/// </summary>
		public PhysMemDiff PhysMem
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("PhysMem", out el);
				}
				return el as PhysMemDiff;
			}
			set
			{
				mProperties["PhysMem"] = value;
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
		public new Vector.ODXToolset.ODX220Model.VEcuMem Left
		{
			get
			{
				// Hides the base Left. The shared field reads as null unless it holds a VEcuMem.
				return mLeft as Vector.ODXToolset.ODX220Model.VEcuMem;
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
		public new Vector.ODXToolset.ODX220Model.VEcuMem Right
		{
			get
			{
				return mRight as Vector.ODXToolset.ODX220Model.VEcuMem;
			}
			set
			{
				mRight = value;
			}
		}
		
		/// <summary>
		/// Creates a new instance of the EcuMemDiff class.
		/// </summary>
		/// <param name="left">Left item to compare</param>
		/// <param name="right">Right item to compare</param>
		/// <param name="result">Result of comparison</param>
		public EcuMemDiff(Vector.ODXToolset.ODX220Model.VEcuMem left, Vector.ODXToolset.ODX220Model.VEcuMem right, DiffResult result)
			: base(left,right,result)
		{
		}
		
		/// <summary>
		/// Creates a new instance of the EcuMemDiff class.
		/// </summary>
		/// <param name="left">Left item to compare</param>
		/// <param name="right">Right item to compare</param>
		public EcuMemDiff(Vector.ODXToolset.ODX220Model.VEcuMem left, Vector.ODXToolset.ODX220Model.VEcuMem right)
			: this(left,right,DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Creates a new instance of the EcuMemDiff class.
		/// </summary>
		private EcuMemDiff()
			:this(null,null,DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Used by visitor classes to traverse diff objects
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			// Dispatches to the EcuMem overload of the diff visitor.
			visitor.VisitEcuMem(this);
		}
		
		/// <summary>
		/// Used by visitor classes to traverse odx objects
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// Only an Added result visits Right. All other results, Unknown included, visit Left.
			if (Result == DiffResult.Added)
			{
			    visitor.VisitEcuMem(Right);
			}
			else
			{
			   visitor.VisitEcuMem(Left);
			}
		}
	}
}
