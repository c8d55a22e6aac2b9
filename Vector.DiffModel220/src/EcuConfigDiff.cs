namespace Vector.DiffModel220
{
	/// <summary>
	/// Provides the diff capabilities for the EcuConfig element.
	/// </summary>
	public class EcuConfigDiff : OdxCategoryDiff, IDiffElement
	{
		/// <summary>
		/// Diff information for property 'ConfigDataCollection'
		/// </summary>
		public ConfigDataCollectionDiff ConfigDataCollection
		{
			get
			{
				IDiffElement el = null;
				// If there is no property dictionary, the property reads as null.
				if(mProperties != null)
				{
					mProperties.TryGetValue("ConfigDataCollection", out el);
				}
				// Null both when the key is absent and when the stored diff is not a
				// ConfigDataCollectionDiff.
				return el as ConfigDataCollectionDiff;
			}
			set
			{
				// Overwrites any earlier entry for this key. The key string must stay in step with
				// the getter's.
				mProperties["ConfigDataCollection"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'AdditionalAudienceCollection'
		/// </summary>
		public AdditionalAudienceCollectionDiff AdditionalAudienceCollection
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("AdditionalAudienceCollection", out el);
				}
				return el as AdditionalAudienceCollectionDiff;
			}
			set
			{
				mProperties["AdditionalAudienceCollection"] = value;
			}
		}
		
		/// <summary>
		/// Diff information for property 'ConfigDataDictionarySpec'
		/// </summary>
		public ConfigDataDictionarySpecDiff ConfigDataDictionarySpec
		{
			get
			{
				IDiffElement el = null;
				if(mProperties != null)
				{
					mProperties.TryGetValue("ConfigDataDictionarySpec", out el);
				}
				return el as ConfigDataDictionarySpecDiff;
			}
			set
			{
				mProperties["ConfigDataDictionarySpec"] = value;
			}
		}
		
		/// <summary>
		/// Left item to compare
		/// </summary>
		public new Vector.ODXToolset.ODX220Model.VEcuConfig Left
		{
			get
			{
				// Hides the base Left with a typed view of the shared field. Another model type
				// reads as null.
				return mLeft as Vector.ODXToolset.ODX220Model.VEcuConfig;
			}
			set
			{
				mLeft = value;
			}
		}
		/// <summary>
		/// Right item to compare
		/// </summary>
		public new Vector.ODXToolset.ODX220Model.VEcuConfig Right
		{
			get
			{
				// The same cast rule as Left applies to the right side.
				return mRight as Vector.ODXToolset.ODX220Model.VEcuConfig;
			}
			set
			{
				mRight = value;
			}
		}
		
		/// <summary>
		/// Creates a new instance of the EcuConfigDiff class.
		/// </summary>
		/// <param name="left">Left item to compare</param>
		/// <param name="right">Right item to compare</param>
		/// <param name="result">Result of comparison</param>
		public EcuConfigDiff(Vector.ODXToolset.ODX220Model.VEcuConfig left, Vector.ODXToolset.ODX220Model.VEcuConfig right, DiffResult result)
			: base(left,right,result)
		{
		}
		
		/// <summary>
		/// Creates a new instance of the EcuConfigDiff class.
		/// </summary>
		/// <param name="left">Left item to compare</param>
		/// <param name="right">Right item to compare</param>
		public EcuConfigDiff(Vector.ODXToolset.ODX220Model.VEcuConfig left, Vector.ODXToolset.ODX220Model.VEcuConfig right)
			: this(left,right,DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Creates a new instance of the EcuConfigDiff class.
		/// </summary>
		private EcuConfigDiff()
			:this(null,null,DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Used by visitor classes to traverse diff objects
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			// Dispatches to the EcuConfig overload of the diff visitor.
			visitor.VisitEcuConfig(this);
		}
		
		/// <summary>
		/// Used by visitor classes to traverse odx objects
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// Only an Added result visits Right. All others, Unknown included, visit Left.
			if (Result == DiffResult.Added)
			{
			    visitor.VisitEcuConfig(Right);
			}
			else
			{
			   visitor.VisitEcuConfig(Left);
			}
		}
	}
}
