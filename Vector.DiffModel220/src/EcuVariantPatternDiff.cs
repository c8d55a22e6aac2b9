/*
 * Holds the comparison of two ECU variant pattern elements, a left and a right, with a sub-diff
 * for their matching parameter collection, and lets two kinds of visitor walk it: one receives the
 * diff itself, the other receives whichever side's element the result selects.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class EcuVariantPatternDiff : OdxElementDiff, IDiffElement
	{
		/// <summary>
		/// Returns null when the property map is absent, the key is missing, or the stored entry is
		/// another diff type.
		/// </summary>
		public MatchingParameterCollectionDiff MatchingParameterCollection { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("MatchingParameterCollection", out element); } return element as MatchingParameterCollectionDiff; } set { mProperties["MatchingParameterCollection"]=value; } }


		public VEcuVariantPattern Left { get { return mLeft as VEcuVariantPattern; } set { mLeft=value; } }
		public VEcuVariantPattern Right { get { return mRight as VEcuVariantPattern; } set { mRight=value; } }
        public EcuVariantPatternDiff(VEcuVariantPattern left, VEcuVariantPattern right, DiffResult result)
			: base(left, right, result)
		{
		}
		public EcuVariantPatternDiff(VEcuVariantPattern left, VEcuVariantPattern right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private EcuVariantPatternDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}


		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitEcuVariantPattern(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			if (Result==DiffResult.Added)
			{
				visitor.VisitEcuVariantPattern(Right);
			}
			else
			{
				visitor.VisitEcuVariantPattern(Left);
			}
		}
	}
}
