/*
 * Builds diff nodes that pair a left and a right collection and compare them. Each class keeps its
 * child diff list in the inherited mProperties dictionary under one fixed key, and its getter, its
 * setter and its constructor all use that same key. Left and Right cast the inherited mLeft and
 * mRight fields to the class's collection type. Accept hands a diff-model visitor the node itself,
 * and hands an element visitor one side chosen by Result. The shorter constructors chain to the
 * three-argument one.
 */
namespace Vector.DiffModel220
{
	public class FunctionOutParamCollectionDiff : OdxElementDiff, IDiffElement
	{
		public DiffList< OdxElementDiff > FunctionOutParam
		{
			get
			{
				// Returns null if mProperties is null, if the key is missing, or if the stored
				// value is not a DiffList<OdxElementDiff>.
				IDiffElement diffElementValue = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("FunctionOutParamCollection", out diffElementValue);
				}
				return diffElementValue as DiffList<OdxElementDiff>;
			}
			set
			{
				// Writes under the same key that the getter reads and the constructor fills.
				mProperties["FunctionOutParamCollection"] = value as IDiffElement;
			}
		}
	
		public Vector.ODXToolset.ODX220Model.VFunctionOutParamCollection Left
		{ 
			get
			{ 
				// Yields null when mLeft holds some other type.
				return mLeft as Vector.ODXToolset.ODX220Model.VFunctionOutParamCollection;
			}
			set
			{
				mLeft = value;
			}
		}
	
		public Vector.ODXToolset.ODX220Model.VFunctionOutParamCollection Right
		{ 
			get
			{ 
				return mRight as Vector.ODXToolset.ODX220Model.VFunctionOutParamCollection;
			}
			set
			{
				mRight = value;
			}
		}
	
		public FunctionOutParamCollectionDiff(Vector.ODXToolset.ODX220Model.VFunctionOutParamCollection left, Vector.ODXToolset.ODX220Model.VFunctionOutParamCollection right, DiffResult result)
			: base(left, right, result)
		{
			// The list is sized from the larger side: left 3 and right 5 give 5, a null left with
			// right 2 gives 2, and both null give 0.
			int maxCount = 0;
			if (left != null)
			{
				if (right != null)
				{
					maxCount = System.Math.Max(left.Count(), right.Count());
				}
				else
				{
					maxCount = left.Count();
				}
			}
			else if (right != null)
			{
				maxCount = right.Count();
			}
			mProperties["FunctionOutParamCollection"] = new DiffList<OdxElementDiff>(maxCount);
		}
		
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitFunctionOutParamCollection(this);
		}
		
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// Only an Added result visits Right. Every other result, Unknown included, visits
			// Left, which may be null.
			if (Result == DiffResult.Added)
			{
				visitor.VisitFunctionOutParamCollection(Right);			
			}
			else
			{
				visitor.VisitFunctionOutParamCollection(Left);			
			}
		}
		
		/// <summary>
		/// Leaves the outcome as Unknown, to be set later through Result.
		/// </summary>
		public FunctionOutParamCollectionDiff(Vector.ODXToolset.ODX220Model.VFunctionOutParamCollection left, Vector.ODXToolset.ODX220Model.VFunctionOutParamCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Gives both sides as null, so the child list is created with 0.
		/// </summary>
		private FunctionOutParamCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}
	}

	public class GatewayLogicalLinkLinkCollectionDiff : OdxElementDiff, IDiffElement
	{
		public DiffList< OdxElementDiff > GatewayLogicalLinkLink
		{
			get
			{
				IDiffElement diffElementValue = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("GatewayLogicalLinkLinkCollection", out diffElementValue);
				}
				return diffElementValue as DiffList<OdxElementDiff>;
			}
			set
			{
				mProperties["GatewayLogicalLinkLinkCollection"] = value as IDiffElement;
			}
		}
	
		public Vector.ODXToolset.ODX220Model.VGatewayLogicalLinkLinkCollection Left
		{ 
			get
			{ 
				return mLeft as Vector.ODXToolset.ODX220Model.VGatewayLogicalLinkLinkCollection;
			}
			set
			{
				mLeft = value;
			}
		}
	
		public Vector.ODXToolset.ODX220Model.VGatewayLogicalLinkLinkCollection Right
		{ 
			get
			{ 
				return mRight as Vector.ODXToolset.ODX220Model.VGatewayLogicalLinkLinkCollection;
			}
			set
			{
				mRight = value;
			}
		}
	
		public GatewayLogicalLinkLinkCollectionDiff(Vector.ODXToolset.ODX220Model.VGatewayLogicalLinkLinkCollection left, Vector.ODXToolset.ODX220Model.VGatewayLogicalLinkLinkCollection right, DiffResult result)
			: base(left, right, result)
		{
			// Same sizing as the first class: the count of whichever side is present, or the
			// larger of the two when both are.
			int maxCount = 0;
			if (left != null)
			{
				if (right != null)
				{
					maxCount = System.Math.Max(left.Count(), right.Count());
				}
				else
				{
					maxCount = left.Count();
				}
			}
			else if (right != null)
			{
				maxCount = right.Count();
			}
			mProperties["GatewayLogicalLinkLinkCollection"] = new DiffList<OdxElementDiff>(maxCount);
		}
		
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitGatewayLogicalLinkLinkCollection(this);
		}
		
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			if (Result == DiffResult.Added)
			{
				visitor.VisitGatewayLogicalLinkLinkCollection(Right);			
			}
			else
			{
				visitor.VisitGatewayLogicalLinkLinkCollection(Left);			
			}
		}
		
		public GatewayLogicalLinkLinkCollectionDiff(Vector.ODXToolset.ODX220Model.VGatewayLogicalLinkLinkCollection left, Vector.ODXToolset.ODX220Model.VGatewayLogicalLinkLinkCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}
		
		private GatewayLogicalLinkLinkCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}
	}
}
