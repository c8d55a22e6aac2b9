using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Diff for ODX element SpecialData, which allows for specifying diagnostic information in SDGs
	/// </summary>
	public abstract class SpecialDataDiff : OdxElementDiff, IDiffElement
	{
		/// <summary>
		/// Null when a side is absent or not a VSpecialData. Accept is left to the derived diffs,
		/// since this class is abstract.
		/// </summary>
		public VSpecialData Left
		{
			get { return mLeft as VSpecialData; }
			set { mLeft = value; }
		}

		public VSpecialData Right
		{
			get { return mRight as VSpecialData; }
			set { mRight = value; }
		}

		public SpecialDataDiff(VSpecialData left, VSpecialData right, DiffResult result) : base(left, right, result) { }
		public SpecialDataDiff(VSpecialData left, VSpecialData right) : this(left, right, DiffResult.Unknown) { }

		private SpecialDataDiff() : this(null, null, DiffResult.Unknown) { }
	}
}
