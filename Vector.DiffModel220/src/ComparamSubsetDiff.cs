namespace Vector.DiffModel220
{
    /// <summary>
    /// Section 7.4.2 (ASAM MCD-2D V2.2.0)
    /// The concept of a comparam subset is used to structure the ComparamSpec by separating parameters with a similar
    /// topic into units. To each comparam subsets a category might be attached, which could be used by a logical
    /// link to filter the relevant COM parameters.
    /// All comparam subets within a comparam spec have to be provided with a unique name. In this way it is possible to
    /// build a hierarchy structure of comparams.
    /// </summary>
    public class ComparamSubsetDiff : OdxCategoryDiff
    {
        /// <summary>
        /// Each property below reads its own literal key. A missing table, a missing key and a
        /// mismatched type all give null, so callers cannot tell those cases apart.
        /// </summary>
        public BaseComparamCollectionDiff BaseComparamCollection
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BaseComparamCollection", out value);
                }
                return value as BaseComparamCollectionDiff;
            }
            // Assignment replaces any earlier entry under the same key.
            set { mProperties["BaseComparamCollection"] = value; }
        }
        
        public DataObjectPropCollectionDiff DataObjectPropCollection
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DataObjectPropCollection", out value);
                }
                return value as DataObjectPropCollectionDiff;
            }
            set { mProperties["DataObjectPropCollection"] = value; }
        }
        
        public UnitSpecDiff UnitSpec
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("UnitSpec", out value);
                }
                return value as UnitSpecDiff;
            }
            set { mProperties["UnitSpec"] = value; }
        }
        
        /// <summary>
        /// Category is compared as a plain string value, held under the key "Category".
        /// </summary>
        public PrimitiveTypeDiff<string> Category
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Category", out value);
                }
                return value as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Category"] = value; }
        }
        
        /// <summary>
        /// Typed view over the object held by the base. It reads null if that object is not a
        /// VComparamSubset.
        /// </summary>
        public new ODXToolset.ODX220Model.VComparamSubset Left
        {
            get { return mLeft as ODXToolset.ODX220Model.VComparamSubset; }
            set { mLeft = value; }
        }
        
        public new ODXToolset.ODX220Model.VComparamSubset Right
        {
            get { return mRight as ODXToolset.ODX220Model.VComparamSubset; }
            set { mRight = value; }
        }

        public ComparamSubsetDiff(ODXToolset.ODX220Model.VComparamSubset left, ODXToolset.ODX220Model.VComparamSubset right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Starts with the result Unknown.
        /// </summary>
        public ComparamSubsetDiff(ODXToolset.ODX220Model.VComparamSubset left, ODXToolset.ODX220Model.VComparamSubset right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        private ComparamSubsetDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComparamSubset(this);
        }
        
        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Right is visited only for Added. Any other result, Unknown included, visits Left, so
            // Left must be present in those cases.
            if(Result == DiffResult.Added)
            {
                visitor.VisitComparamSubset(Right);
            }
            else
            {
                visitor.VisitComparamSubset(Left);
            }
        }
    }
}
