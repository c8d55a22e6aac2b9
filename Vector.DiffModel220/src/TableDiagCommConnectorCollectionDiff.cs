/*
 * Holds the diff of two table diag comm connector collections, either of which may be null. The
 * constructor builds a child diff list from their counts and keys it as
 * TableDiagCommConnectorCollection in the shared property map. The TableDiagCommConnector property
 * reads or replaces that entry, and the Accept overloads dispatch to the matching visitor method.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class TableDiagCommConnectorCollectionDiff : OdxElementDiff, IDiffElement
	{
		public TableDiagCommConnectorCollectionDiff(VTableDiagCommConnectorCollection left, VTableDiagCommConnectorCollection right, DiffResult result) : base(left, right, result)
		{
			int num = 0;
			if (left != null)
			{
				num = ((right != null) ? Math.Max(left.Count(), right.Count()) : left.Count());
			}
			else if (right != null)
			{
				// Only the right side exists here, so its count alone sets the list size.
				num = right.Count();
			}
			this.mProperties["TableDiagCommConnectorCollection"] = new DiffList<OdxElementDiff>(num);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitTableDiagCommConnectorCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			if (base.Result == DiffResult.Added)
			{
				visitor.VisitTableDiagCommConnectorCollection(this.Right);
				return;
			}
			visitor.VisitTableDiagCommConnectorCollection(this.Left);
		}

		public DiffList<OdxElementDiff> TableDiagCommConnector
		{
			get
			{
				IDiffElement result = null;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("TableDiagCommConnectorCollection", out result);
				}
				return result as DiffList<OdxElementDiff>;
			}
			set
			{
				this.mProperties["TableDiagCommConnectorCollection"] = value;
			}
		}

		public VTableDiagCommConnectorCollection Left
		{
			get
			{
				return this.mLeft as VTableDiagCommConnectorCollection;
			}
			set
			{
				// Stored in the base element field, which Accept reads back through this property
				// for every non-Added result.
				this.mLeft = (value as VOdxElement);
			}
		}

		public VTableDiagCommConnectorCollection Right
		{
			get
			{
				return this.mRight as VTableDiagCommConnectorCollection;
			}
			set
			{
				this.mRight = (value as VOdxElement);
			}
		}

		public TableDiagCommConnectorCollectionDiff(VTableDiagCommConnectorCollection left, VTableDiagCommConnectorCollection right) : this(left, right, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Passes two nulls, so the child list is built with a count of 0 and Left and Right read
		/// as null.
		/// </summary>
		private TableDiagCommConnectorCollectionDiff() : this(null, null, DiffResult.Unknown)
		{
		}
	}
}
