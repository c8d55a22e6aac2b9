/*
 * Records the comparison of two VMultipleEcuJobSpec objects. Its child diffs (job collection, data
 * dictionary spec, function classes, additional audiences and shared-data links) live in the
 * inherited mProperties store, keyed by property name. Left and Right narrow mLeft and mRight to
 * VMultipleEcuJobSpec. Accept routes either this node or one compared object to a visitor.
 */
namespace Vector.DiffModel220
{
	public class MultipleEcuJobSpecDiff: OdxCategoryDiff, Vector.DiffModel220.IDiffElement
	{
		public Vector.DiffModel220.MultipleEcuJobCollectionDiff MultipleEcuJobCollection
		{
			get
			{
				// A missing store, a missing key and an entry of another type all read back as
				// null. Callers therefore cannot tell an absent child diff from one of the wrong
				// type.
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("MultipleEcuJobCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.MultipleEcuJobCollectionDiff; 
			}
			set
			{
				// Writes without checking mProperties, so the store must already exist; a second
				// assignment overwrites the first.
				this.mProperties["MultipleEcuJobCollection"] = value;
			}
		}
		
		public Vector.DiffModel220.DiagDataDictionarySpecDiff DiagDataDictionarySpec
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("DiagDataDictionarySpec", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.DiagDataDictionarySpecDiff; 
			}
			set
			{
				this.mProperties["DiagDataDictionarySpec"] = value;
			}
		}
		
		public Vector.DiffModel220.FunctClassCollectionDiff FunctClassCollection
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("FunctClassCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.FunctClassCollectionDiff; 
			}
			set
			{
				this.mProperties["FunctClassCollection"] = value;
			}
		}
		
		public Vector.DiffModel220.AdditionalAudienceCollectionDiff AdditionalAudienceCollection
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("AdditionalAudienceCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.AdditionalAudienceCollectionDiff; 
			}
			set
			{
				this.mProperties["AdditionalAudienceCollection"] = value;
			}
		}
		
		public Vector.DiffModel220.EcuSharedDataLinkCollectionDiff EcuSharedDataLinkCollection
		{
			get
			{
				Vector.DiffModel220.IDiffElement @__tmp = default;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("EcuSharedDataLinkCollection", out @__tmp);
				}
				return @__tmp as Vector.DiffModel220.EcuSharedDataLinkCollectionDiff; 
			}
			set
			{
				this.mProperties["EcuSharedDataLinkCollection"] = value;
			}
		}
		
		/// <summary>
		/// Hides the base Left with new, so the property chosen depends on the static type of the
		/// reference. Both forms read mLeft, and this one returns null when mLeft is not a
		/// VMultipleEcuJobSpec.
		/// </summary>
		public new Vector.ODXToolset.ODX220Model.VMultipleEcuJobSpec Left
		{
			get
			{
				return this.mLeft as Vector.ODXToolset.ODX220Model.VMultipleEcuJobSpec; 
			}
			set
			{
				this.mLeft = value;
			}
		}
		
		public new Vector.ODXToolset.ODX220Model.VMultipleEcuJobSpec Right
		{
			get
			{
				return this.mRight as Vector.ODXToolset.ODX220Model.VMultipleEcuJobSpec; 
			}
			set
			{
				this.mRight = value;
			}
		}
		
		public MultipleEcuJobSpecDiff(Vector.ODXToolset.ODX220Model.VMultipleEcuJobSpec left, Vector.ODXToolset.ODX220Model.VMultipleEcuJobSpec right, DiffResult result): base(left, right, result)
		{
		}
		
		/// <summary>
		/// Uses DiffResult.Unknown as the result.
		/// </summary>
		public MultipleEcuJobSpecDiff(Vector.ODXToolset.ODX220Model.VMultipleEcuJobSpec left, Vector.ODXToolset.ODX220Model.VMultipleEcuJobSpec right): this(left, right, DiffResult.Unknown)
		{
		}
		
		private MultipleEcuJobSpecDiff(): this(default, default, DiffResult.Unknown)
		{
		}
		
		public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
		{
			visitor.VisitMultipleEcuJobSpec(this);
		}
		
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// Example: with Result Added the visitor sees Right. With Unknown, as set by the
			// two-argument constructor, it sees Left.
			if (this.Result == DiffResult.Added)
			{
				visitor.VisitMultipleEcuJobSpec(this.Right);
			}
			else
			{
				visitor.VisitMultipleEcuJobSpec(this.Left);
			}
		}
	}
}
