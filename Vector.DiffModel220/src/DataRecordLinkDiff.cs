namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;
    /// <summary>
    /// Difference of two <see cref="VDataRecordLink"/> elements
    /// </summary> 
    public partial class DataRecordLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Gets/sets the alias object property <see cref="ILinkDiff"/> Link.
        /// </summary>
        public ILinkDiff Link
        {
            // Returns null when unset or when the stored entry does not implement ILinkDiff.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("Link", out element); } return element as ILinkDiff; }
            set { mProperties["Link"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="DataRecordDiff"/> DataRecord.
        /// </summary>
        public DataRecordDiff DataRecord
        {
            // Kept under its own key, so setting Link does not touch it.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("DataRecord", out element); } return element as DataRecordDiff; }
            set { mProperties["DataRecord"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the left element of type <see cref="VDataRecordLink"/>
        /// </summary>
        public new VDataRecordLink Left
        {
            // The as cast makes a different left element type read as null.
            get { return mLeft as VDataRecordLink; }
            set { mLeft = value; }
        }
        
        /// <summary>
        /// Gets/sets the right element of type <see cref="VDataRecordLink"/>
        /// </summary>
        public new VDataRecordLink Right
        {
            // Writes the shared base field.
            get { return mRight as VDataRecordLink; }
            set { mRight = value; }
        }
           
        /// <summary>
        /// Constructs a new model element of type <see cref="DataRecordLinkDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataRecordLink"/> left element</param>
        /// <param name="right">The <see cref="VDataRecordLink"/> right element</param>
        /// <param name="result">The kind of difference that was detected (Added, Removed, Unchanged,...)</param>
        public DataRecordLinkDiff(VDataRecordLink left, VDataRecordLink right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Constructs a new model element of type <see cref="DataRecordLinkDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataRecordLink"/> left element</param>
        /// <param name="right">The <see cref="VDataRecordLink"/> right element</param>
        public DataRecordLinkDiff(VDataRecordLink left, VDataRecordLink right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Leaves both sides null and the result Unknown.
        /// </summary>
        private DataRecordLinkDiff() : this(default(VDataRecordLink), default(VDataRecordLink), DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Accepts a visitor of the DiffModel (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            // Double dispatch to the DataRecordLink-specific visitor method.
            visitor.VisitDataRecordLink(this);
        }
        
        /// <summary>
        /// Accepts a visitor for an <see cref="VOdxElement"/> (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Added visits Right. Every other result visits Left.
            if(Result == DiffResult.Added)
            {
                visitor.VisitDataRecordLink(Right);
            } else {
                visitor.VisitDataRecordLink(Left);
            }
        }
    }
}
