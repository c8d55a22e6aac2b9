/*
 * Compares two VMultipleEcuJobLink objects and keeps its Link and MultipleEcuJob child diffs in
 * the inherited mProperties store. Through the choice interface it reports itself as the
 * multiple-ECU-job variant. Callers therefore test IsMultipleEcuJobRef or IsDiagCommRef before
 * calling the matching GetAs method.
 */
namespace Vector.DiffModel220
{
	public class MultipleEcuJobLinkDiff: OdxElementDiff, Vector.DiffModel220.IMultipleEcuJobLinkDiagCommLinkChoiceDiff, Vector.DiffModel220.IDiffElement
	{
		public Vector.DiffModel220.ILinkDiff Link
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("Link", out @__tmp);
				}
				// Link is typed as the ILinkDiff interface, so any stored element implementing it
				// is returned; anything else gives null.
				return @__tmp as Vector.DiffModel220.ILinkDiff; 
			}
			set
			{
				this.mProperties["Link"] = value;
			}
		}
		
		public Vector.DiffModel220.MultipleEcuJobDiff MultipleEcuJob
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("MultipleEcuJob", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.MultipleEcuJobDiff; 
			}
			set
			{
				this.mProperties["MultipleEcuJob"] = value;
			}
		}
		
		public new Vector.ODXToolset.ODX220Model.VMultipleEcuJobLink Left
		{
			get
			{
				return this.mLeft as Vector.ODXToolset.ODX220Model.VMultipleEcuJobLink; 
			}
			set
			{
				this.mLeft = value;
			}
		}
		
		public new Vector.ODXToolset.ODX220Model.VMultipleEcuJobLink Right
		{
			get
			{
				return this.mRight as Vector.ODXToolset.ODX220Model.VMultipleEcuJobLink; 
			}
			set
			{
				this.mRight = value;
			}
		}
		
		public MultipleEcuJobLinkDiff(Vector.ODXToolset.ODX220Model.VMultipleEcuJobLink left, Vector.ODXToolset.ODX220Model.VMultipleEcuJobLink right, DiffResult result): base(left, right, result)
		{
		}
		
		public MultipleEcuJobLinkDiff(Vector.ODXToolset.ODX220Model.VMultipleEcuJobLink left, Vector.ODXToolset.ODX220Model.VMultipleEcuJobLink right): this(left, right, DiffResult.Unknown)
		{
		}
		
		private MultipleEcuJobLinkDiff(): this(default, default, DiffResult.Unknown)
		{
		}
		
		public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
		{
			visitor.VisitMultipleEcuJobLink(this);
		}
		
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// Result Added visits Right; any other result visits Left.
			if (this.Result == DiffResult.Added)
			{
				visitor.VisitMultipleEcuJobLink(this.Right);
			}
			else
			{
				visitor.VisitMultipleEcuJobLink(this.Left);
			}
		}
		
		/// <summary>
		/// Always true for this class, and GetAsMultipleEcuJobRef correspondingly returns the
		/// object itself.
		/// </summary>
		public bool IsMultipleEcuJobRef()
		{
			return true;
		}
		
		public Vector.DiffModel220.MultipleEcuJobLinkDiff GetAsMultipleEcuJobRef()
		{
			return this;
		}
		
		public bool IsDiagCommRef()
		{
			return false;
		}
		
		/// <summary>
		/// Returns null, matching IsDiagCommRef returning false, so this object never answers as a
		/// DiagCommLink.
		/// </summary>
		public Vector.DiffModel220.DiagCommLinkDiff GetAsDiagCommRef()
		{
			return default;
		}
	}
}
