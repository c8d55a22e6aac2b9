/*
 * Declares an abstract base for target-address-offset diffs and one concrete subclass for negative
 * offsets. Each level re-declares Left and Right with new, narrowing mLeft and mRight first to
 * VTargetAddrOffset and then to VNegOffset. NegOffsetDiff adds a NegativeOffset child diff kept in
 * the inherited mProperties store.
 */
namespace Vector.DiffModel220
{
	public abstract class TargetAddrOffsetDiff: OdxElementDiff, Vector.DiffModel220.IDiffElement
	{
		public new Vector.ODXToolset.ODX220Model.VTargetAddrOffset Left
		{
			get
			{
				return this.mLeft as Vector.ODXToolset.ODX220Model.VTargetAddrOffset; 
			}
			set
			{
				this.mLeft = value;
			}
		}
		
		public new Vector.ODXToolset.ODX220Model.VTargetAddrOffset Right
		{
			get
			{
				return this.mRight as Vector.ODXToolset.ODX220Model.VTargetAddrOffset; 
			}
			set
			{
				this.mRight = value;
			}
		}
		
		/// <summary>
		/// Because the class is abstract, it is only built through a subclass, such as
		/// NegOffsetDiff, which forwards its VNegOffset sides here.
		/// </summary>
		public TargetAddrOffsetDiff(Vector.ODXToolset.ODX220Model.VTargetAddrOffset left, Vector.ODXToolset.ODX220Model.VTargetAddrOffset right, DiffResult result): base(left, right, result)
		{
		}
		
		public TargetAddrOffsetDiff(Vector.ODXToolset.ODX220Model.VTargetAddrOffset left, Vector.ODXToolset.ODX220Model.VTargetAddrOffset right): this(left, right, DiffResult.Unknown)
		{
		}
		
		private TargetAddrOffsetDiff(): this(default, default, DiffResult.Unknown)
		{
		}
	}
	
	public class NegOffsetDiff: TargetAddrOffsetDiff, Vector.DiffModel220.IDiffElement
	{
		public Vector.DiffModel220.ByteStreamDiff NegativeOffset
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("NegativeOffset", out @__tmp);
				}
				// Returns null when the key is absent or the stored entry is not a ByteStreamDiff.
				return @__tmp as Vector.DiffModel220.ByteStreamDiff; 
			}
			set
			{
				this.mProperties["NegativeOffset"] = value;
			}
		}
		
		/// <summary>
		/// Hides TargetAddrOffsetDiff.Left. A reference typed as TargetAddrOffsetDiff sees the base
		/// property, which reads the same mLeft field but with the wider type.
		/// </summary>
		public new Vector.ODXToolset.ODX220Model.VNegOffset Left
		{
			get
			{
				return this.mLeft as Vector.ODXToolset.ODX220Model.VNegOffset; 
			}
			set
			{
				this.mLeft = value;
			}
		}
		
		public new Vector.ODXToolset.ODX220Model.VNegOffset Right
		{
			get
			{
				return this.mRight as Vector.ODXToolset.ODX220Model.VNegOffset; 
			}
			set
			{
				this.mRight = value;
			}
		}
		
		public NegOffsetDiff(Vector.ODXToolset.ODX220Model.VNegOffset left, Vector.ODXToolset.ODX220Model.VNegOffset right, DiffResult result): base(left, right, result)
		{
		}
		
		public NegOffsetDiff(Vector.ODXToolset.ODX220Model.VNegOffset left, Vector.ODXToolset.ODX220Model.VNegOffset right): this(left, right, DiffResult.Unknown)
		{
		}
		
		private NegOffsetDiff(): this(default, default, DiffResult.Unknown)
		{
		}
		
		public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
		{
			visitor.VisitNegOffset(this);
		}
		
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// With Result Added the visitor gets Right; with any other result it gets Left.
			if (this.Result == DiffResult.Added)
			{
				visitor.VisitNegOffset(this.Right);
			}
			else
			{
				visitor.VisitNegOffset(this.Left);
			}
		}
	}
}
