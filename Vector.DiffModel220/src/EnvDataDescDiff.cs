/*
 * Compares two environment data descriptions, extending the complex DOP diff with sub-diffs for a
 * parameter link and an env-data link collection. Both sub-diffs live in the inherited property
 * map under keys that match their property names.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class EnvDataDescDiff : ComplexDopDiff, IDiffElement
	{
		public ParamLinkDiff ParamLink { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("ParamLink", out element); } return element as ParamLinkDiff; } set { mProperties["ParamLink"]=value; } }
		public EnvDataLinkCollectionDiff EnvDataLinkCollection { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("EnvDataLinkCollection", out element); } return element as EnvDataLinkCollectionDiff; } set { mProperties["EnvDataLinkCollection"]=value; } }


		/// <summary>
		/// Returns null when the left element is absent or not a VEnvDataDesc.
		/// </summary>
		public VEnvDataDesc Left { get { return mLeft as VEnvDataDesc; } set { mLeft=value; } }
		public VEnvDataDesc Right { get { return mRight as VEnvDataDesc; } set { mRight=value; } }
        public EnvDataDescDiff(VEnvDataDesc left, VEnvDataDesc right, DiffResult result)
			: base(left, right, result)
		{
		}
		public EnvDataDescDiff(VEnvDataDesc left, VEnvDataDesc right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private EnvDataDescDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}


		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitEnvDataDesc(this);
		}
		/// <summary>
		/// The Result check runs at visit time, so changing Result after construction changes which
		/// side the element visitor receives.
		/// </summary>
		public override void Accept(VOdxElementVisitor visitor)
		{
			if (Result==DiffResult.Added)
			{
				visitor.VisitEnvDataDesc(Right);
			}
			else
			{
				visitor.VisitEnvDataDesc(Left);
			}
		}
	}
}
