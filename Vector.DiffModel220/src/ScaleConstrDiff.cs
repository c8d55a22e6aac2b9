/*
 * Records how one ScaleConstr compares between a left and a right model. The differences for the
 * label, the description, both limits and the validity are stored in the inherited mProperties map
 * under their property names. The compared elements are kept in mLeft and mRight. One Accept
 * overload hands visitors the diff itself, and the other hands them the ODX element from whichever
 * side holds it.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Diff for ODX element ScaleConstr, which describes bounds and validity of a ScaleConstr
	/// </summary>
	public class ScaleConstrDiff : OdxElementDiff, IDiffElement
	{
		/// <summary>
		/// Yields null when the map is unset, the key is missing, or the entry is not a TextDiff;
		/// the setter replaces any earlier entry under that key.
		/// </summary>
		public TextDiff ShortLabel { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("ShortLabel", out lDiff); } return lDiff as TextDiff; }
																  set { mProperties["ShortLabel"] = value; } }

		public DescriptionDiff Desc { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("Desc", out lDiff); } return lDiff as DescriptionDiff; }
																  set { mProperties["Desc"] = value; } }

		public LimitDiff LowerLimit { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("LowerLimit", out lDiff); } return lDiff as LimitDiff; }
																  set { mProperties["LowerLimit"] = value; } }

		public LimitDiff UpperLimit { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("UpperLimit", out lDiff); } return lDiff as LimitDiff; }
																  set { mProperties["UpperLimit"] = value; } }

		/// <summary>
		/// Only a PrimitiveTypeDiff over VValidType passes the cast, so a diff of another primitive
		/// type stored under "Validity" reads as null.
		/// </summary>
		public PrimitiveTypeDiff<VScaleConstr.VValidType> Validity { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("Validity", out lDiff); } return lDiff as PrimitiveTypeDiff<VScaleConstr.VValidType>; }
																  set { mProperties["Validity"] = value; } }

		public VScaleConstr Left
		{
			get { return mLeft as VScaleConstr; }
			set { mLeft = value; }
		}

		public VScaleConstr Right
		{
			get { return mRight as VScaleConstr; }
			set { mRight = value; }
		}

		public ScaleConstrDiff(VScaleConstr left, VScaleConstr right, DiffResult result) : base(left, right, result) { }
		/// <summary>
		/// Without an explicit result the diff starts as DiffResult.Unknown.
		/// </summary>
		public ScaleConstrDiff(VScaleConstr left, VScaleConstr right) : this(left, right, DiffResult.Unknown) { }

		private ScaleConstrDiff() : this(null, null, DiffResult.Unknown) { }

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitScaleConstr(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// An Added diff holds its element on the right, so Right is visited; every other
			// result, Unknown included, visits Left.
			if (Result == DiffResult.Added) { visitor.VisitScaleConstr(Right); }
			else { visitor.VisitScaleConstr(Left); }
		}
	}
}
