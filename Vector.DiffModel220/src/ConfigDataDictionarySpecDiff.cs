using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Difference of two VConfigDataDictionarySpec objects.
	/// Differences can be found by checking the Result property for the following values:
	/// <see cref="DiffResult.Added"/>, <see cref="DiffResult.Deleted"/>, <see cref="DiffResult.Modified"/> and
	/// <see cref="DiffResult.Unchanged"/>.
	/// If the result is Modified, the IsDiff functions of all properties can be used to find out which one differs.
	/// The modification can also be found by checking the Result property of the properties.
	/// </summary>
	public class ConfigDataDictionarySpecDiff : OdxElementDiff
	{
		/// <summary>
		/// Difference of the DataObjectPropCollection properties from the left and right elements.
		/// </summary>
		public DataObjectPropCollectionDiff DataObjectPropCollection
		{
			get
			{
				// Stays null if mProperties is null or has no "DataObjectPropCollection" key.
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("DataObjectPropCollection", out diff);
				}
				// A diff of another type under this key also reads back as null.
				return diff as DataObjectPropCollectionDiff;
			}
			set
			{
				// Requires mProperties to be non-null. The indexer replaces an existing entry
				// under this key.
				mProperties["DataObjectPropCollection"] = value;
			}
		}
		/// <summary>
		/// Difference of the UnitSpec properties from the left and right elements.
		/// </summary>
		public UnitSpecDiff UnitSpec
		{
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					// The key must match the setter's "UnitSpec" exactly, or the getter returns
					// null.
					mProperties.TryGetValue("UnitSpec", out diff);
				}
				return diff as UnitSpecDiff;
			}
			set
			{
				mProperties["UnitSpec"] = value;
			}
		}

		/// <summary>
		/// The left element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VConfigDataDictionarySpec Left
		{
			// Null both when no left element is held and when it is not a
			// VConfigDataDictionarySpec.
			get { return mLeft as VConfigDataDictionarySpec; }
			set { mLeft = value; }
		}
		
		/// <summary>
		/// The right element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VConfigDataDictionarySpec Right
		{
			get { return mRight as VConfigDataDictionarySpec; }
			set { mRight = value; }
		}

		/// <summary>
		/// Creates a diff object with the given VConfigDataDictionarySpec objects as the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		/// <param name="result">diffresult</param>
		public ConfigDataDictionarySpecDiff(VConfigDataDictionarySpec left, VConfigDataDictionarySpec right, DiffResult result) : base(left, right, result) { }

		/// <summary>
		/// Creates a diff object with the given VConfigDataDictionarySpec objects as the left/right element estimating 
		/// the result by comparing the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		public ConfigDataDictionarySpecDiff(VConfigDataDictionarySpec left, VConfigDataDictionarySpec right) : this(left, right, DiffResult.Unknown) { }

		/// <summary>
		/// Constructor for the creation of empty diff objects.
		/// </summary>
		private ConfigDataDictionarySpecDiff() : this (null, null, DiffResult.Unknown) { }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitConfigDataDictionarySpec(this); }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor) 
		{ 
			// Added means the element exists only in the right version, so Right is passed. All
			// other results, including Unknown, pass Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitConfigDataDictionarySpec(this.Right);
			}
			else
			{
				visitor.VisitConfigDataDictionarySpec(this.Left);
			}
		}
	}
}
