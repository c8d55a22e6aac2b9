/*
 * Diff node for environment data, adding to the basic-structure diff a single sub-diff for the
 * all-value or DTC-values choice, stored under the key AllValueDtcValuesChoice.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class EnvDataDiff : BasicStructureDiff, IDiffElement
	{
		/// <summary>
		/// The entry is read through the choice interface, so any diff type implementing it can be
		/// stored and returned here.
		/// </summary>
		public IAllValueDtcValuesChoiceDiff AllValueDtcValuesChoice { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("AllValueDtcValuesChoice", out element); } return element as IAllValueDtcValuesChoiceDiff; } set { mProperties["AllValueDtcValuesChoice"]=value; } }


		public VEnvData Left { get { return mLeft as VEnvData; } set { mLeft=value; } }
		public VEnvData Right { get { return mRight as VEnvData; } set { mRight=value; } }
        public EnvDataDiff(VEnvData left, VEnvData right, DiffResult result)
			: base(left, right, result)
		{
		}
		public EnvDataDiff(VEnvData left, VEnvData right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private EnvDataDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}


		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitEnvData(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			if (Result==DiffResult.Added)
			{
				visitor.VisitEnvData(Right);
			}
			else
			{
				visitor.VisitEnvData(Left);
			}
		}
	}
}
