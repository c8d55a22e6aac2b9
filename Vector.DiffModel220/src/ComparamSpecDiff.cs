namespace Vector.DiffModel220
{
    /// <summary>
    /// Section 5.8.3.2.2 (ASAM MCD-2D V2.2.0)
    /// To express COM parameters, the context of the corresponding protocol and packet is required. As a consequence a
    /// major issue for expressing COM parameter values is to point to their context (i.e., the references to the involved
    /// protocol and packet).
    /// This reference is done by the concept of a comparam spec.
    /// </summary>
    public class ComparamSpecDiff : OdxCategoryDiff
    {
        /// <summary>
        /// Reads the entry stored under "ProtStackCollection". It yields null when there is no
        /// property table, no such entry, or an entry of another diff type.
        /// </summary>
        public ProtStackCollectionDiff ProtStackCollection
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ProtStackCollection", out value);
                }
                return value as ProtStackCollectionDiff;
            }
            set { mProperties["ProtStackCollection"] = value; }
        }
        
        /// <summary>
        /// Hides the base Left with a typed view over the same stored object. It reads null if that
        /// object is not a VComparamSpec.
        /// </summary>
        public new ODXToolset.ODX220Model.VComparamSpec Left
        {
            get { return mLeft as ODXToolset.ODX220Model.VComparamSpec; }
            set { mLeft = value; }
        }
        
        public new ODXToolset.ODX220Model.VComparamSpec Right
        {
            get { return mRight as ODXToolset.ODX220Model.VComparamSpec; }
            set { mRight = value; }
        }

        public ComparamSpecDiff(ODXToolset.ODX220Model.VComparamSpec left, ODXToolset.ODX220Model.VComparamSpec right, DiffResult result) : base(left, right, result)
        {
        }
        
        public ComparamSpecDiff(ODXToolset.ODX220Model.VComparamSpec left, ODXToolset.ODX220Model.VComparamSpec right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        private ComparamSpecDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComparamSpec(this);
        }
        
        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Only an added element is visited through Right. Every other result, Unknown
            // included, visits Left.
            if(Result == DiffResult.Added)
            {
                visitor.VisitComparamSpec(Right);
            }
            else
            {
                visitor.VisitComparamSpec(Left);
            }
        }
    }
}
