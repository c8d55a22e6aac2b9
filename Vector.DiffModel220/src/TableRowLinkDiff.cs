/*
 * Represents the comparison of two table row links. It keeps the left and right model objects,
 * plus child diffs for the link and the row, in the shared property store. Getters read by key and
 * cast, so a missing entry or one of another type yields null. The Is/GetAs methods answer the
 * choice interfaces and mark this object only as the table row reference variant.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class TableRowLinkDiff : OdxElementDiff, IRowWrapperDiff, IOdxlinkToTableSnrefToTableTableRowLinkChoiceDiff, IDiffElement
	{
		public ILinkDiff Link
		{
			get
			{
				// Stays null when the store is absent or has no "Link" entry, and the as cast also
				// gives null if the entry is not an ILinkDiff.
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Link", out retVal);
				}
				return retVal as ILinkDiff;
			}
			set
			{
				mProperties["Link"] = value;
			}
		}
		
		public TableRowDiff TableRow
		{
			get
			{
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("TableRow", out retVal);
				}
				return retVal as TableRowDiff;
			}
			set
			{
				mProperties["TableRow"] = value;
			}
		}
		
		public Vector.ODXToolset.ODX220Model.VTableRowLink Left
		{
			get
			{
				return mLeft as Vector.ODXToolset.ODX220Model.VTableRowLink;
			}
			
			set
			{
				mLeft = value;
			}
		}
			
		public Vector.ODXToolset.ODX220Model.VTableRowLink Right
		{
			get
			{
				return mRight as Vector.ODXToolset.ODX220Model.VTableRowLink;
			}
			
			set
			{
				mRight = value;
			}
		}
		
		public TableRowLinkDiff(Vector.ODXToolset.ODX220Model.VTableRowLink left, Vector.ODXToolset.ODX220Model.VTableRowLink right, DiffResult result) : base(left, right, result)
		{
		}
		
		public TableRowLinkDiff(Vector.ODXToolset.ODX220Model.VTableRowLink left, Vector.ODXToolset.ODX220Model.VTableRowLink right) : this(left, right, DiffResult.Unknown)
		{
		}
		
		private TableRowLinkDiff() : this(null, null, DiffResult.Unknown)
		{
		}
		
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitTableRowLink(this);
		}
		
		public override void Accept(VOdxElementVisitor visitor)
		{
			// An Added result visits the right-hand element, and every other result, Unknown
			// included, visits Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitTableRowLink(Right);
			}
			else
			{
				visitor.VisitTableRowLink(Left);
			}
		}
		
		/// <summary>
		/// Each Is method pairs with its GetAs method: only the table row reference pair returns
		/// true and this, while the rest give false and null.
		/// </summary>
		public bool IsTableRowRef()
		{
			return true;
		}
		
		public TableRowLinkDiff GetAsTableRowRef()
		{
			return this;
		}
		
		public bool IsTableRow()
		{
			return false;
		}
		
		public TableRowDiff GetAsTableRow()
		{
			return null;
		}
		
		public bool IsOdxlinkToTable()
		{
			return false;
		}
		
		public OdxlinkToTableDiff GetAsOdxlinkToTable()
		{
			return null;
		}
		
		public bool IsSnrefToTable()
		{
			return false;
		}
		
		public SnrefToTableDiff GetAsSnrefToTable()
		{
			return null;
		}
	}
}
