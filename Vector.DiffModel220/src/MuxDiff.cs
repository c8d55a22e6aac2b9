/*
 * Compares two VMux objects. The byte position, switch key, default case, case collection and
 * visibility flag are each held as a child diff in the inherited mProperties store. Each is read
 * back with a type-checked cast. Accept hands either this diff or one of the compared VMux objects
 * to a visitor.
 */
namespace Vector.DiffModel220
{
	public class MuxDiff: ComplexDopDiff, Vector.DiffModel220.IDiffElement
	{
		public Vector.DiffModel220.PrimitiveTypeDiff<uint> BytePosition
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("BytePosition", out @__tmp);
				}
				// An entry stored here as a PrimitiveTypeDiff with any type argument other than
				// uint reads back as null.
				return @__tmp as Vector.DiffModel220.PrimitiveTypeDiff<uint>; 
			}
			set
			{
				// Requires mProperties to exist, since the indexer is used without the getter's
				// null test.
				this.mProperties["BytePosition"] = value;
			}
		}
		
		public Vector.DiffModel220.SwitchKeyDiff SwitchKey
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("SwitchKey", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.SwitchKeyDiff; 
			}
			set
			{
				this.mProperties["SwitchKey"] = value;
			}
		}
		
		public Vector.DiffModel220.DefaultCaseDiff DefaultCase
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("DefaultCase", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.DefaultCaseDiff; 
			}
			set
			{
				this.mProperties["DefaultCase"] = value;
			}
		}
		
		public Vector.DiffModel220.CaseCollectionDiff CaseCollection
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("CaseCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.CaseCollectionDiff; 
			}
			set
			{
				this.mProperties["CaseCollection"] = value;
			}
		}
		
		public Vector.DiffModel220.PrimitiveTypeDiff<bool> IsVisible
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("IsVisible", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.PrimitiveTypeDiff<bool>; 
			}
			set
			{
				this.mProperties["IsVisible"] = value;
			}
		}
		
		/// <summary>
		/// Declared with new, so it hides the base Left. It gives a VMux-typed view over the same
		/// mLeft, or null if mLeft holds another type.
		/// </summary>
		public new Vector.ODXToolset.ODX220Model.VMux Left
		{
			get
			{
				return this.mLeft as Vector.ODXToolset.ODX220Model.VMux; 
			}
			set
			{
				this.mLeft = value;
			}
		}
		
		public new Vector.ODXToolset.ODX220Model.VMux Right
		{
			get
			{
				return this.mRight as Vector.ODXToolset.ODX220Model.VMux; 
			}
			set
			{
				this.mRight = value;
			}
		}
		
		public MuxDiff(Vector.ODXToolset.ODX220Model.VMux left, Vector.ODXToolset.ODX220Model.VMux right, DiffResult result): base(left, right, result)
		{
		}
		
		/// <summary>
		/// Starts the pair with DiffResult.Unknown.
		/// </summary>
		public MuxDiff(Vector.ODXToolset.ODX220Model.VMux left, Vector.ODXToolset.ODX220Model.VMux right): this(left, right, DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Private parameterless path: both sides null, result Unknown.
		/// </summary>
		private MuxDiff(): this(default, default, DiffResult.Unknown)
		{
		}
		
		public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
		{
			visitor.VisitMux(this);
		}
		
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// Only Added selects Right; every other result visits Left.
			if (this.Result == DiffResult.Added)
			{
				visitor.VisitMux(this.Right);
			}
			else
			{
				visitor.VisitMux(this.Left);
			}
		}
	}
}
