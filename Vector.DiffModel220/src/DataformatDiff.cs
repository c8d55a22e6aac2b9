namespace Vector.DiffModel220
{
    using System;
    using Vector.ODXToolset.ODX220Model;
    /// <summary>
    /// Difference of two <see cref="VDataformat"/> elements
    /// </summary> 
    public partial class DataformatDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Gets/sets the alias object property <see cref="PrimitiveTypeDiff{VDataformatSelection}"/> Selection.
        /// </summary>
        public PrimitiveTypeDiff<VDataformatSelection> Selection
        {
            // Returns null when the map is missing, the "Selection" key is absent, or its entry
            // has another type.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("Selection", out element); } return element as PrimitiveTypeDiff<VDataformatSelection>; }
            // Overwrites any entry already stored under "Selection".
            set { mProperties["Selection"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="PrimitiveTypeDiff{String}"/> UserSelection.
        /// </summary>
        public PrimitiveTypeDiff<string> UserSelection
        {
            // The key text must match the setter's exactly, or the lookup silently reads null.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("UserSelection", out element); } return element as PrimitiveTypeDiff<string>; }
            set { mProperties["UserSelection"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the left element of type <see cref="VDataformat"/>
        /// </summary>
        public new VDataformat Left
        {
            // The as cast yields null rather than throwing if the base field holds a different
            // element type.
            get { return mLeft as VDataformat; }
            set { mLeft = value; }
        }
        
        /// <summary>
        /// Gets/sets the right element of type <see cref="VDataformat"/>
        /// </summary>
        public new VDataformat Right
        {
            get { return mRight as VDataformat; }
            // Writes the shared base field, so code using the base property sees the same object.
            set { mRight = value; }
        }
           
        /// <summary>
        /// Constructs a new model element of type <see cref="DataformatDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataformat"/> left element</param>
        /// <param name="right">The <see cref="VDataformat"/> right element</param>
        /// <param name="result">The kind of difference that was detected (Added, Removed, Unchanged,...)</param>
        public DataformatDiff(VDataformat left, VDataformat right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Constructs a new model element of type <see cref="DataformatDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataformat"/> left element</param>
        /// <param name="right">The <see cref="VDataformat"/> right element</param>
        public DataformatDiff(VDataformat left, VDataformat right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Builds a diff with no elements and an Unknown result.
        /// </summary>
        private DataformatDiff() : this(default(VDataformat), default(VDataformat), DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Accepts a visitor of the DiffModel (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            // Double dispatch picks the visitor method for data format diffs.
            visitor.VisitDataformat(this);
        }
        
        /// <summary>
        /// Accepts a visitor for an <see cref="VOdxElement"/> (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Only an Added diff is visited through Right. All other results, Unknown included, go
            // through Left.
            if(Result == DiffResult.Added)
            {
                visitor.VisitDataformat(Right);
            } else {
                visitor.VisitDataformat(Left);
            }
        }
    }
}
