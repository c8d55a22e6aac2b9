/*
 * Pairs two environment-data connector elements and keeps sub-diffs for their env-data-desc
 * reference and their env-data short-name reference. It builds on the qualified diff base and
 * exposes typed left and right views of the compared elements.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class EnvDataConnectorDiff : QualifiedDiff, IDiffElement
	{
		/// <summary>
		/// Each property is looked up independently, so either may be null while the other is set.
		/// </summary>
		public EnvDataDescLinkDiff EnvDataDescRef { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("EnvDataDescRef", out element); } return element as EnvDataDescLinkDiff; } set { mProperties["EnvDataDescRef"]=value; } }
		public EnvDataLinkDiff EnvDataSnref { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("EnvDataSnref", out element); } return element as EnvDataLinkDiff; } set { mProperties["EnvDataSnref"]=value; } }


		public VEnvDataConnector Left { get { return mLeft as VEnvDataConnector; } set { mLeft=value; } }
		public VEnvDataConnector Right { get { return mRight as VEnvDataConnector; } set { mRight=value; } }
        public EnvDataConnectorDiff(VEnvDataConnector left, VEnvDataConnector right, DiffResult result)
			: base(left, right, result)
		{
		}
		public EnvDataConnectorDiff(VEnvDataConnector left, VEnvDataConnector right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private EnvDataConnectorDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}


		/// <summary>
		/// Hands the visitor this diff node rather than either compared element.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitEnvDataConnector(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			if (Result==DiffResult.Added)
			{
				visitor.VisitEnvDataConnector(Right);
			}
			else
			{
				visitor.VisitEnvDataConnector(Left);
			}
		}
	}
}
