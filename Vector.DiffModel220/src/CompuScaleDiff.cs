using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Difference of two VCompuScale objects.
	/// Differences can be found by checking the Result property for the following values:
	/// <see cref="DiffResult.Added"/>, <see cref="DiffResult.Deleted"/>, <see cref="DiffResult.Modified"/> and
	/// <see cref="DiffResult.Unchanged"/>.
	/// If the result is Modified, the IsDiff functions of all properties can be used to find out which one differs.
	/// The modification can also be found by checking the Result property of the properties.
	/// </summary>
	public class CompuScaleDiff : OdxElementDiff
	{
		/// <summary>
		/// Difference of the ShortLabel properties from the left and right elements.
		/// </summary>
		public TextDiff ShortLabel
		{
			get
			{
				// Null is returned when mProperties is null or the "ShortLabel" entry is absent.
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("ShortLabel", out diff);
				}
				// The as cast also gives null if the stored diff is not a TextDiff.
				return diff as TextDiff;
			}
			set
			{
				// Requires mProperties to be non-null. Any earlier entry under this key is
				// replaced.
				mProperties["ShortLabel"] = value;
			}
		}
		/// <summary>
		/// Difference of the Desc properties from the left and right elements.
		/// </summary>
		public DescriptionDiff Desc
		{
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Desc", out diff);
				}
				return diff as DescriptionDiff;
			}
			set
			{
				mProperties["Desc"] = value;
			}
		}
		/// <summary>
		/// Difference of the LowerLimit properties from the left and right elements.
		/// </summary>
		public LimitDiff LowerLimit
		{
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					// LowerLimit and UpperLimit share the type LimitDiff, so only the key string
					// keeps them apart. Exchanging the keys would swap the limits without any
					// error.
					mProperties.TryGetValue("LowerLimit", out diff);
				}
				return diff as LimitDiff;
			}
			set
			{
				mProperties["LowerLimit"] = value;
			}
		}
		/// <summary>
		/// Difference of the UpperLimit properties from the left and right elements.
		/// </summary>
		public LimitDiff UpperLimit
		{
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("UpperLimit", out diff);
				}
				return diff as LimitDiff;
			}
			set
			{
				// Must write "UpperLimit", matching its getter and not the LowerLimit key.
				mProperties["UpperLimit"] = value;
			}
		}
		/// <summary>
		/// Difference of the CompuInverseValue properties from the left and right elements.
		/// </summary>
		public CompuInverseValueDiff CompuInverseValue
		{
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("CompuInverseValue", out diff);
				}
				return diff as CompuInverseValueDiff;
			}
			set
			{
				mProperties["CompuInverseValue"] = value;
			}
		}
		/// <summary>
		/// Difference of the CompuConstCompuRationalCoeffsChoice properties from the left and right elements.
		/// </summary>
		public ICompuConstCompuRationalCoeffsChoiceDiff CompuConstCompuRationalCoeffsChoice
		{
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("CompuConstCompuRationalCoeffsChoice", out diff);
				}
				// The choice is held as the interface, which both CompuConstDiff and
				// CompuRationalCoeffsDiff implement. Callers use IsCompuConst or
				// IsCompuRationalCoeffs and the matching GetAs method to reach the concrete diff.
				return diff as ICompuConstCompuRationalCoeffsChoiceDiff;
			}
			set
			{
				// Either concrete choice diff may be stored here. The later assignment replaces
				// the earlier one.
				mProperties["CompuConstCompuRationalCoeffsChoice"] = value;
			}
		}

		/// <summary>
		/// The left element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuScale Left
		{
			// Null for a missing left element and for one that is not a VCompuScale.
			get { return mLeft as VCompuScale; }
			set { mLeft = value; }
		}
		
		/// <summary>
		/// The right element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuScale Right
		{
			get { return mRight as VCompuScale; }
			set { mRight = value; }
		}

		/// <summary>
		/// Creates a diff object with the given VCompuScale objects as the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		/// <param name="result">diffresult</param>
		public CompuScaleDiff(VCompuScale left, VCompuScale right, DiffResult result) : base(left, right, result) { }

		/// <summary>
		/// Creates a diff object with the given VCompuScale objects as the left/right element estimating 
		/// the result by comparing the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		public CompuScaleDiff(VCompuScale left, VCompuScale right) : this(left, right, DiffResult.Unknown) { }

		/// <summary>
		/// Constructor for the creation of empty diff objects.
		/// </summary>
		private CompuScaleDiff() : this (null, null, DiffResult.Unknown) { }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitCompuScale(this); }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor) 
		{ 
			// Only an Added diff visits Right, as the left version lacks the element. Deleted,
			// Modified, Unchanged and Unknown visit Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitCompuScale(this.Right);
			}
			else
			{
				visitor.VisitCompuScale(this.Left);
			}
		}
	}
}
