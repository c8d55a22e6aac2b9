/*
 * Diff for a link to an environment data description that also serves as one branch of a
 * basic-structure-or-env-data-desc link choice. It stores the link itself and, separately, the
 * diff of the target description. The choice methods classify this node by the link's kind: an ODX
 * link makes it an env-data-desc reference, a short-name link makes it an env-data-desc short-name
 * reference, and the basic-structure branches never apply.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class EnvDataDescLinkDiff : OdxElementDiff, IBasicStructureLinkEnvDataDescLinkChoiceDiff, IDiffElement
	{
		public ILinkDiff Link { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("Link", out element); } return element as ILinkDiff; } set { mProperties["Link"]=value; } }
		public EnvDataDescDiff EnvDataDesc { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("EnvDataDesc", out element); } return element as EnvDataDescDiff; } set { mProperties["EnvDataDesc"]=value; } }


		public VEnvDataDescLink Left { get { return mLeft as VEnvDataDescLink; } set { mLeft=value; } }
		public VEnvDataDescLink Right { get { return mRight as VEnvDataDescLink; } set { mRight=value; } }
        public EnvDataDescLinkDiff(VEnvDataDescLink left, VEnvDataDescLink right, DiffResult result)
			: base(left, right, result)
		{
		}
		public EnvDataDescLinkDiff(VEnvDataDescLink left, VEnvDataDescLink right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private EnvDataDescLinkDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}


		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitEnvDataDescLink(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			if (Result==DiffResult.Added)
			{
				visitor.VisitEnvDataDescLink(Right);
			}
			else
			{
				visitor.VisitEnvDataDescLink(Left);
			}
		}
		/// <summary>
		/// This class is never a basic-structure link, so both of those queries report false and
		/// null.
		/// </summary>
		public Boolean IsBasicStructureRef() { return false; }
		public BasicStructureLinkDiff GetAsBasicStructureRef() { return null; }
		public Boolean IsBasicStructureSnref() { return false; }
		public BasicStructureLinkDiff GetAsBasicStructureSnref() { return null; }
		/// <summary>
		/// With no Link stored, neither IsEnvDataDescRef nor IsEnvDataDescSnref is true and both
		/// GetAs methods return null.
		/// </summary>
		public Boolean IsEnvDataDescRef() { return (Link!=null && Link.IsOdxlink()); }
		public EnvDataDescLinkDiff GetAsEnvDataDescRef() { if (!IsEnvDataDescRef()) { return null; } return this; }
		public Boolean IsEnvDataDescSnref() { return (Link!=null && Link.IsSnref()); }
		public EnvDataDescLinkDiff GetAsEnvDataDescSnref() { if (!IsEnvDataDescSnref()) { return null; } return this; }
	}
}
