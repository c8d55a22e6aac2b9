/*
 * Holds the diff of two table struct parameters. It adds a table key link child diff, stored under
 * "TableKeyLink", to what the positionable parameter base provides, plus typed left and right
 * accessors over the base fields.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class TableStructDiff : PositionableParamDiff, IDiffElement
	{
		public TableKeyLinkDiff TableKeyLink
		{
			get
			{
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("TableKeyLink", out retVal);
				}
				return retVal as TableKeyLinkDiff;
			}
			set
			{
				// Assignment replaces any earlier entry under the same key.
				mProperties["TableKeyLink"] = value;
			}
		}
		
		public Vector.ODXToolset.ODX220Model.VTableStruct Left
		{
			get
			{
				return mLeft as Vector.ODXToolset.ODX220Model.VTableStruct;
			}
			
			set
			{
				mLeft = value;
			}
		}
			
		public Vector.ODXToolset.ODX220Model.VTableStruct Right
		{
			get
			{
				return mRight as Vector.ODXToolset.ODX220Model.VTableStruct;
			}
			
			set
			{
				mRight = value;
			}
		}
		
		public TableStructDiff(Vector.ODXToolset.ODX220Model.VTableStruct left, Vector.ODXToolset.ODX220Model.VTableStruct right, DiffResult result) : base(left, right, result)
		{
		}
		
		/// <summary>
		/// Defaults the result to Unknown when the caller does not supply one.
		/// </summary>
		public TableStructDiff(Vector.ODXToolset.ODX220Model.VTableStruct left, Vector.ODXToolset.ODX220Model.VTableStruct right) : this(left, right, DiffResult.Unknown)
		{
		}
		
		private TableStructDiff() : this(null, null, DiffResult.Unknown)
		{
		}
		
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitTableStruct(this);
		}
		
		public override void Accept(VOdxElementVisitor visitor)
		{
			// An Added diff is visited through Right, and all other results go through Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitTableStruct(Right);
			}
			else
			{
				visitor.VisitTableStruct(Left);
			}
		}
	}
}
