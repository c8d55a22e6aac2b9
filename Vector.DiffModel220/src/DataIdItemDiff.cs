namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;
    /// <summary>
    /// Difference of two <see cref="VDataIdItem"/> elements
    /// </summary> 
    public partial class DataIdItemDiff : ConfigItemDiff, IDiffElement
    {
        /// <summary>
        /// Gets/sets the left element of type <see cref="VDataIdItem"/>
        /// </summary>
        public new VDataIdItem Left
        {
            // Returns null if the stored left element is not a VDataIdItem. The base property
            // still returns the raw object.
            get { return mLeft as VDataIdItem; }
            set { mLeft = value; }
        }
        
        /// <summary>
        /// Gets/sets the right element of type <see cref="VDataIdItem"/>
        /// </summary>
        public new VDataIdItem Right
        {
            // Follows the same cast rule as Left.
            get { return mRight as VDataIdItem; }
            set { mRight = value; }
        }
           
        /// <summary>
        /// Constructs a new model element of type <see cref="DataIdItemDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataIdItem"/> left element</param>
        /// <param name="right">The <see cref="VDataIdItem"/> right element</param>
        /// <param name="result">The kind of difference that was detected (Added, Removed, Unchanged,...)</param>
        public DataIdItemDiff(VDataIdItem left, VDataIdItem right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Constructs a new model element of type <see cref="DataIdItemDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataIdItem"/> left element</param>
        /// <param name="right">The <see cref="VDataIdItem"/> right element</param>
        public DataIdItemDiff(VDataIdItem left, VDataIdItem right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Leaves both sides null and the result Unknown.
        /// </summary>
        private DataIdItemDiff() : this(default(VDataIdItem), default(VDataIdItem), DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Accepts a visitor of the DiffModel (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            // Calls the DataIdItem-specific method, so the visitor receives this derived type.
            visitor.VisitDataIdItem(this);
        }
        
        /// <summary>
        /// Accepts a visitor for an <see cref="VOdxElement"/> (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Added is the only result that visits Right. All others visit Left.
            if(Result == DiffResult.Added)
            {
                visitor.VisitDataIdItem(Right);
            } else {
                visitor.VisitDataIdItem(Left);
            }
        }
    }
}
