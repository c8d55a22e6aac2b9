/*
 * Pairs a left and a right ODX collection with a DiffResult, and holds one diff list for each
 * pair. The four classes share one shape. Each constructor takes the larger item count of the
 * sides that are present and stores a new DiffList under a fixed string key in the inherited
 * mProperties map. The list property reads and writes that same key. Two Accept overloads route
 * visitors: the diff-model visitor receives the diff object itself, while the element visitor
 * receives the right collection when the result is Added and the left one otherwise.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class ComparamSubsetCollectionDiff : OdxElementDiff, IDiffElement
	{
		public DiffList<OdxElementDiff> ComparamSubset
		{
			get
			{
				// Returns null when mProperties is absent, when the key is missing, or when the
				// stored value is not a DiffList<OdxElementDiff>, so callers must handle null.
				var value = (IDiffElement)null;
				if (mProperties != null)
				{
					mProperties.TryGetValue(@"ComparamSubsetCollection", out value);
				}
				return value as DiffList<OdxElementDiff>;
			}
			set
			{
				// Overwrites the entry the constructor created. This key string must match the one
				// used in the getter and the constructor, or the getter returns null.
				mProperties[@"ComparamSubsetCollection"] = value;
			}
		}

		public new VComparamSubsetCollection Left
		{
			get
			{
				// The as cast yields null if mLeft holds any other type; new only hides the base
				// property, so code typed as OdxElementDiff still reaches the base Left.
				return mLeft as VComparamSubsetCollection;
			}
			set
			{
				mLeft = value;
			}
		}

		public new VComparamSubsetCollection Right
		{
			get
			{
				return mRight as VComparamSubsetCollection;
			}
			set
			{
				mRight = value;
			}
		}

		public ComparamSubsetCollectionDiff(VComparamSubsetCollection left, VComparamSubsetCollection right, DiffResult result)
			: base(left, right, result)
		{
			// Count stays 0 when both sides are null, takes the only present side's count when one
			// is null, and takes the larger when both exist, e.g. left 3 and right 5 give 5.
			var count = 0;
			if (left != null)
			{
				if (right != null)
				{
					count = System.Math.Max(left.Count(), right.Count());
				} else {
					count = left.Count();
				}
			} else {
				if (right != null)
				{
					count = right.Count();
				}
			}
			// Written with the indexer, so it replaces any value already stored under this key.
			mProperties[@"ComparamSubsetCollection"] = new DiffList<OdxElementDiff>(count);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitComparamSubsetCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// Only Added selects Right; every other result, including the Unknown set by the
			// shorter constructors, passes Left, which is null if no left collection was given.
			switch (Result) {
					case DiffResult.Added:
					visitor.VisitComparamSubsetCollection(Right);
					break;
					default:
					visitor.VisitComparamSubsetCollection(Left);
					break;
			}
		}

		/// <summary>
		/// Leaves the result as Unknown.
		/// </summary>
		public ComparamSubsetCollectionDiff(VComparamSubsetCollection left, VComparamSubsetCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Produces null sides, an Unknown result and a DiffList built with count 0.
		/// </summary>
		private ComparamSubsetCollectionDiff() :
			this(null, null, DiffResult.Unknown)
		{
		}
	}

	/// <summary>
	/// Same pattern for subset link collections, keyed by ComparamSubsetLinkCollection in
	/// mProperties.
	/// </summary>
	public class ComparamSubsetLinkCollectionDiff : OdxElementDiff, IDiffElement
	{
		public DiffList<OdxElementDiff> ComparamSubsetLink
		{
			get
			{
				var value = (IDiffElement)null;
				if (mProperties != null)
				{
					mProperties.TryGetValue(@"ComparamSubsetLinkCollection", out value);
				}
				return value as DiffList<OdxElementDiff>;
			}
			set
			{
				mProperties[@"ComparamSubsetLinkCollection"] = value;
			}
		}

		public new VComparamSubsetLinkCollection Left
		{
			get
			{
				return mLeft as VComparamSubsetLinkCollection;
			}
			set
			{
				mLeft = value;
			}
		}

		public new VComparamSubsetLinkCollection Right
		{
			get
			{
				return mRight as VComparamSubsetLinkCollection;
			}
			set
			{
				mRight = value;
			}
		}

		public ComparamSubsetLinkCollectionDiff(VComparamSubsetLinkCollection left, VComparamSubsetLinkCollection right, DiffResult result)
			: base(left, right, result)
		{
			var count = 0;
			if (left != null)
			{
				if (right != null)
				{
					// The longer side decides the size, e.g. left 4 and right 2 give 4.
					count = System.Math.Max(left.Count(), right.Count());
				} else {
					count = left.Count();
				}
			} else {
				if (right != null)
				{
					count = right.Count();
				}
			}
			mProperties[@"ComparamSubsetLinkCollection"] = new DiffList<OdxElementDiff>(count);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitComparamSubsetLinkCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			switch (Result) {
					case DiffResult.Added:
					// Added visits the right collection; any other result value falls to the
					// default branch and visits the left.
					visitor.VisitComparamSubsetLinkCollection(Right);
					break;
					default:
					visitor.VisitComparamSubsetLinkCollection(Left);
					break;
			}
		}

		public ComparamSubsetLinkCollectionDiff(VComparamSubsetLinkCollection left, VComparamSubsetLinkCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Chains to the three-argument constructor, so even this path stores an empty DiffList
		/// under the key.
		/// </summary>
		private ComparamSubsetLinkCollectionDiff() :
			this(null, null, DiffResult.Unknown)
		{
		}
	}

	/// <summary>
	/// Same pattern for complex value collections, keyed by ComplexValueCollection.
	/// </summary>
	public class ComplexValueCollectionDiff : OdxElementDiff, IDiffElement
	{
		public DiffList<OdxElementDiff> ComplexValue
		{
			get
			{
				var value = (IDiffElement)null;
				if (mProperties != null)
				{
					mProperties.TryGetValue(@"ComplexValueCollection", out value);
				}
				return value as DiffList<OdxElementDiff>;
			}
			set
			{
				mProperties[@"ComplexValueCollection"] = value;
			}
		}

		public new VComplexValueCollection Left
		{
			get
			{
				return mLeft as VComplexValueCollection;
			}
			set
			{
				mLeft = value;
			}
		}

		public new VComplexValueCollection Right
		{
			get
			{
				return mRight as VComplexValueCollection;
			}
			set
			{
				mRight = value;
			}
		}

		public ComplexValueCollectionDiff(VComplexValueCollection left, VComplexValueCollection right, DiffResult result)
			: base(left, right, result)
		{
			var count = 0;
			if (left != null)
			{
				if (right != null)
				{
					count = System.Math.Max(left.Count(), right.Count());
				} else {
					count = left.Count();
				}
			} else {
				if (right != null)
				{
					count = right.Count();
				}
			}
			// Must use the same key as the ComplexValue property, or that property returns null.
			mProperties[@"ComplexValueCollection"] = new DiffList<OdxElementDiff>(count);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitComplexValueCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			switch (Result) {
					case DiffResult.Added:
					// For Added the right side is passed to the element visitor.
					visitor.VisitComplexValueCollection(Right);
					break;
					default:
					visitor.VisitComplexValueCollection(Left);
					break;
			}
		}

		public ComplexValueCollectionDiff(VComplexValueCollection left, VComplexValueCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private ComplexValueCollectionDiff() :
			this(null, null, DiffResult.Unknown)
		{
		}
	}

	/// <summary>
	/// Same pattern for component connector collections, keyed by ComponentConnectorCollection.
	/// </summary>
	public class ComponentConnectorCollectionDiff : OdxElementDiff, IDiffElement
	{
		public DiffList<OdxElementDiff> ComponentConnector
		{
			get
			{
				var value = (IDiffElement)null;
				if (mProperties != null)
				{
					mProperties.TryGetValue(@"ComponentConnectorCollection", out value);
				}
				return value as DiffList<OdxElementDiff>;
			}
			set
			{
				mProperties[@"ComponentConnectorCollection"] = value;
			}
		}

		public new VComponentConnectorCollection Left
		{
			get
			{
				return mLeft as VComponentConnectorCollection;
			}
			set
			{
				mLeft = value;
			}
		}

		public new VComponentConnectorCollection Right
		{
			get
			{
				return mRight as VComponentConnectorCollection;
			}
			set
			{
				mRight = value;
			}
		}

		public ComponentConnectorCollectionDiff(VComponentConnectorCollection left, VComponentConnectorCollection right, DiffResult result)
			: base(left, right, result)
		{
			var count = 0;
			if (left != null)
			{
				if (right != null)
				{
					// A non-null but empty left with a right of 7 items gives 7, the same as a
					// null left.
					count = System.Math.Max(left.Count(), right.Count());
				} else {
					count = left.Count();
				}
			} else {
				if (right != null)
				{
					count = right.Count();
				}
			}
			// The list is stored before any caller can read ComponentConnector, so the getter
			// finds it right after construction.
			mProperties[@"ComponentConnectorCollection"] = new DiffList<OdxElementDiff>(count);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitComponentConnectorCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			switch (Result) {
					case DiffResult.Added:
					// Right is chosen only for Added; all other results use Left.
					visitor.VisitComponentConnectorCollection(Right);
					break;
					default:
					visitor.VisitComponentConnectorCollection(Left);
					break;
			}
		}

		public ComponentConnectorCollectionDiff(VComponentConnectorCollection left, VComponentConnectorCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Gives both sides null and count 0.
		/// </summary>
		private ComponentConnectorCollectionDiff() :
			this(null, null, DiffResult.Unknown)
		{
		}
	}
}
