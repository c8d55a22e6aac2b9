namespace Vector.DiffModel220
{
	/// <summary>
	/// Provides the diff capabilities for the EcuGroup element.
	/// </summary>
	public class EcuGroupDiff : QualifiedDiff, IDiffElement
	{
		/// <summary>
		/// Diff information for property 'GroupMemberCollection'
		/// </summary>
		public GroupMemberCollectionDiff GroupMemberCollection
		{
			get
			{
				IDiffElement el = null;
				// el stays null when there is no property dictionary or no entry for the key.
				if(mProperties != null)
				{
					mProperties.TryGetValue("GroupMemberCollection", out el);
				}
				// A stored diff of another type also reads as null.
				return el as GroupMemberCollectionDiff;
			}
			set
			{
				// Replaces any earlier diff for this key. The key must match the one the getter
				// reads.
				mProperties["GroupMemberCollection"] = value;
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
		public new Vector.ODXToolset.ODX220Model.VEcuGroup Left
		{
			get
			{
				// Hides the base Left. The shared field reads as null unless it holds a VEcuGroup.
				return mLeft as Vector.ODXToolset.ODX220Model.VEcuGroup;
			}
			set
			{
				mLeft = value;
			}
		}
		/// <summary>
		/// Right item to compare
		/// </summary>
		public new Vector.ODXToolset.ODX220Model.VEcuGroup Right
		{
			get
			{
				return mRight as Vector.ODXToolset.ODX220Model.VEcuGroup;
			}
			set
			{
				mRight = value;
			}
		}
		
		/// <summary>
		/// Creates a new instance of the EcuGroupDiff class.
		/// </summary>
		/// <param name="left">Left item to compare</param>
		/// <param name="right">Right item to compare</param>
		/// <param name="result">Result of comparison</param>
		public EcuGroupDiff(Vector.ODXToolset.ODX220Model.VEcuGroup left, Vector.ODXToolset.ODX220Model.VEcuGroup right, DiffResult result)
			: base(left,right,result)
		{
		}
		
		/// <summary>
		/// Creates a new instance of the EcuGroupDiff class.
		/// </summary>
		/// <param name="left">Left item to compare</param>
		/// <param name="right">Right item to compare</param>
		public EcuGroupDiff(Vector.ODXToolset.ODX220Model.VEcuGroup left, Vector.ODXToolset.ODX220Model.VEcuGroup right)
			: this(left,right,DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Creates a new instance of the EcuGroupDiff class.
		/// </summary>
		private EcuGroupDiff()
			:this(null,null,DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Used by visitor classes to traverse diff objects
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			// Dispatches to the EcuGroup overload of the diff visitor.
			visitor.VisitEcuGroup(this);
		}
		
		/// <summary>
		/// Used by visitor classes to traverse odx objects
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// Added groups are visited through Right. Every other result, Unknown included, visits
			// Left.
			if (Result == DiffResult.Added)
			{
			    visitor.VisitEcuGroup(Right);
			}
			else
			{
			   visitor.VisitEcuGroup(Left);
			}
		}
	}
}
