/*
 * Holds the comparison of a left and a right diag-comm data connector collection, keeping the
 * child element diffs in a DiffList under one fixed key of the inherited property map. The
 * constructor sizes that list from the two sides' counts. The Accept overloads send a visitor
 * either to this diff or to one of the compared collections.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class DiagCommDataConnectorCollectionDiff : OdxElementDiff, IDiffElement
	{
		#region Properties

		public DiffList<OdxElementDiff> DiagCommDataConnector
		{
			set
			{
				// The setter and getter must use the same key string as the constructor.
				mProperties["DiagCommDataConnectorCollection"] = value;
			}

			get
			{
				IDiffElement valueObject = null;

				if (mProperties != null)
				{
					// If the key is missing, or the stored value is not a DiffList, the getter
					// returns null.
					mProperties.TryGetValue("DiagCommDataConnectorCollection", out valueObject);
				}

				return (valueObject as DiffList<OdxElementDiff>);
			}
		}

		public VDiagCommDataConnectorCollection Left
		{
			set
			{
				mLeft = value;
			}

			get
			{
				return (mLeft as VDiagCommDataConnectorCollection);
			}
		}

		public VDiagCommDataConnectorCollection Right
		{
			set
			{
				mRight = value;
			}

			get
			{
				return (mRight as VDiagCommDataConnectorCollection);
			}
		}
		#endregion

		#region Constructors

		public DiagCommDataConnectorCollectionDiff(VDiagCommDataConnectorCollection left, VDiagCommDataConnectorCollection right, DiffResult result)
			: base(left, right, result)
		{
			int initialCapacity = 0;

			if (left != null)
			{
				if (right != null)
				{
					// The capacity is the larger count, so left 3 and right 5 gives 5; a null side
					// is skipped, and two null sides give 0.
					initialCapacity = Math.Max(left.Count(), right.Count());
				}
				else
				{
					initialCapacity = left.Count();
				}
			}
			else if (right != null)
			{
				initialCapacity = right.Count();
			}

			// Initialize DiagCommDataConnector as DiffList
			mProperties["DiagCommDataConnectorCollection"] = new DiffList<OdxElementDiff>(initialCapacity);
		}

		public DiagCommDataConnectorCollectionDiff(VDiagCommDataConnectorCollection left, VDiagCommDataConnectorCollection right)
			: this(left, right, DiffResult.Unknown) { }

		private DiagCommDataConnectorCollectionDiff()
			: this(null, null, DiffResult.Unknown) { }

		#endregion

		#region Methods

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitDiagCommDataConnectorCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// An Added result visits Right; every other result visits Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitDiagCommDataConnectorCollection(Right);
			}
			else
			{
				visitor.VisitDiagCommDataConnectorCollection(Left);
			}
		}
		#endregion

	}
}
