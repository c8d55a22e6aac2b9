/*
 * Holds the comparison of two VMultipleEcuJob objects, a left one and a right one, together with a
 * DiffResult. Each child comparison is kept in the inherited mProperties store under a string key
 * equal to the property name. Every typed property reads or writes that store. Left and Right
 * narrow the inherited mLeft and mRight fields to VMultipleEcuJob. Two Accept overloads hand
 * either this diff node or one of the compared model objects to a visitor.
 */
namespace Vector.DiffModel220
{
	public class MultipleEcuJobDiff: QualifiedDiff, Vector.DiffModel220.IDiffElement
	{
		public Vector.DiffModel220.AdminDataDiff AdminData
		{
			get
			{
				// Starts as null, so a missing store and a missing key both fall through to a null
				// result rather than an exception.
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					// TryGetValue leaves the out value at null when the key is absent. The key
					// literal must match the one used in the setter below, or stored values can
					// never be read back.
					this.mProperties.TryGetValue("AdminData", out @__tmp);
				}
				// The as cast yields null, not an exception, if the stored element is of another
				// type. For example, an entry stored under AdminData that is not an AdminDataDiff
				// reads back as null.
				return @__tmp as Vector.DiffModel220.AdminDataDiff; 
			}
			set
			{
				// Unlike the getter, the setter does not test mProperties for null, so it expects
				// the store to exist. Assigning replaces any earlier entry under the key, and
				// assigning null stores an entry that the getter returns as null.
				this.mProperties["AdminData"] = value;
			}
		}
		
		public Vector.DiffModel220.SdgCollectionDiff SdgCollection
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("SdgCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.SdgCollectionDiff; 
			}
			set
			{
				this.mProperties["SdgCollection"] = value;
			}
		}
		
		public Vector.DiffModel220.FunctClassLinkCollectionDiff FunctClassLinkCollection
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("FunctClassLinkCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.FunctClassLinkCollectionDiff; 
			}
			set
			{
				this.mProperties["FunctClassLinkCollection"] = value;
			}
		}
		
		public Vector.DiffModel220.ProgCodeCollectionDiff ProgCodeCollection
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("ProgCodeCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.ProgCodeCollectionDiff; 
			}
			set
			{
				this.mProperties["ProgCodeCollection"] = value;
			}
		}
		
		public Vector.DiffModel220.InputParamCollectionDiff InputParamCollection
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("InputParamCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.InputParamCollectionDiff; 
			}
			set
			{
				this.mProperties["InputParamCollection"] = value;
			}
		}
		
		public Vector.DiffModel220.OutputParamCollectionDiff OutputParamCollection
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("OutputParamCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.OutputParamCollectionDiff; 
			}
			set
			{
				this.mProperties["OutputParamCollection"] = value;
			}
		}
		
		public Vector.DiffModel220.NegOutputParamCollectionDiff NegOutputParamCollection
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("NegOutputParamCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.NegOutputParamCollectionDiff; 
			}
			set
			{
				this.mProperties["NegOutputParamCollection"] = value;
			}
		}
		
		public Vector.DiffModel220.DiagLayerLinkCollectionDiff DiagLayerLinkCollection
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("DiagLayerLinkCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.DiagLayerLinkCollectionDiff; 
			}
			set
			{
				this.mProperties["DiagLayerLinkCollection"] = value;
			}
		}
		
		public Vector.DiffModel220.AudienceDiff Audience
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("Audience", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.AudienceDiff; 
			}
			set
			{
				this.mProperties["Audience"] = value;
			}
		}
		
		/// <summary>
		/// Scalar attributes are wrapped in PrimitiveTypeDiff around their value type, but they are
		/// stored and fetched through the same keyed store as the child diffs.
		/// </summary>
		public Vector.DiffModel220.PrimitiveTypeDiff<string> Id
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("Id", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.PrimitiveTypeDiff<string>; 
			}
			set
			{
				this.mProperties["Id"] = value;
			}
		}
		
		public Vector.DiffModel220.PrimitiveTypeDiff<string> Oid
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("Oid", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.PrimitiveTypeDiff<string>; 
			}
			set
			{
				this.mProperties["Oid"] = value;
			}
		}
		
		public Vector.DiffModel220.PrimitiveTypeDiff<string> Semantic
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("Semantic", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.PrimitiveTypeDiff<string>; 
			}
			set
			{
				this.mProperties["Semantic"] = value;
			}
		}
		
		public Vector.DiffModel220.PrimitiveTypeDiff<bool> IsExecutable
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("IsExecutable", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.PrimitiveTypeDiff<bool>; 
			}
			set
			{
				this.mProperties["IsExecutable"] = value;
			}
		}
		
		/// <summary>
		/// Declared with new, so it hides rather than overrides the base Left. A caller holding
		/// this object through a base-typed reference gets the base property, and both properties
		/// read the same mLeft field.
		/// </summary>
		public new Vector.ODXToolset.ODX220Model.VMultipleEcuJob Left
		{
			get
			{
				// Returns null if mLeft holds something other than a VMultipleEcuJob.
				return this.mLeft as Vector.ODXToolset.ODX220Model.VMultipleEcuJob; 
			}
			set
			{
				this.mLeft = value;
			}
		}
		
		public new Vector.ODXToolset.ODX220Model.VMultipleEcuJob Right
		{
			get
			{
				return this.mRight as Vector.ODXToolset.ODX220Model.VMultipleEcuJob; 
			}
			set
			{
				this.mRight = value;
			}
		}
		
		/// <summary>
		/// The result is passed straight to the base constructor; the class declares no fields of
		/// its own beyond what the base and mProperties hold.
		/// </summary>
		public MultipleEcuJobDiff(Vector.ODXToolset.ODX220Model.VMultipleEcuJob left, Vector.ODXToolset.ODX220Model.VMultipleEcuJob right, DiffResult result): base(left, right, result)
		{
		}
		
		/// <summary>
		/// Uses DiffResult.Unknown as the result when none is given.
		/// </summary>
		public MultipleEcuJobDiff(Vector.ODXToolset.ODX220Model.VMultipleEcuJob left, Vector.ODXToolset.ODX220Model.VMultipleEcuJob right): this(left, right, DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Private, so only code inside the class can reach it; it leaves both sides null and the
		/// result Unknown.
		/// </summary>
		private MultipleEcuJobDiff(): this(default, default, DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Double dispatch: the visitor receives this node through its MultipleEcuJob-specific
		/// method.
		/// </summary>
		public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
		{
			visitor.VisitMultipleEcuJob(this);
		}
		
		/// <summary>
		/// Visits one of the compared model objects instead of the diff node.
		/// </summary>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// An Added result sends Right to the visitor. Every other result, Unknown included,
			// sends Left, which can be null when only the right side was set.
			if (this.Result == DiffResult.Added)
			{
				visitor.VisitMultipleEcuJob(this.Right);
			}
			else
			{
				visitor.VisitMultipleEcuJob(this.Left);
			}
		}
	}
}
