namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;
    /// <summary>
    /// Difference of two <see cref="VDefaultCase"/> elements
    /// </summary> 
    public partial class DefaultCaseDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Gets/sets the alias object property <see cref="StructureLinkDiff"/> StructureLink.
        /// </summary>
        public StructureLinkDiff StructureLink
        {
            // This is the only sub-property. Null when unset, when the map is missing, or when the
            // entry is not a StructureLinkDiff.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("StructureLink", out element); } return element as StructureLinkDiff; }
            // Replaces any earlier entry under "StructureLink".
            set { mProperties["StructureLink"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the left element of type <see cref="VDefaultCase"/>
        /// </summary>
        public new VDefaultCase Left
        {
            // Reads null if the stored left element is not a VDefaultCase.
            get { return mLeft as VDefaultCase; }
            set { mLeft = value; }
        }
        
        /// <summary>
        /// Gets/sets the right element of type <see cref="VDefaultCase"/>
        /// </summary>
        public new VDefaultCase Right
        {
            get { return mRight as VDefaultCase; }
            set { mRight = value; }
        }
           
        /// <summary>
        /// Constructs a new model element of type <see cref="DefaultCaseDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDefaultCase"/> left element</param>
        /// <param name="right">The <see cref="VDefaultCase"/> right element</param>
        /// <param name="result">The kind of difference that was detected (Added, Removed, Unchanged,...)</param>
        public DefaultCaseDiff(VDefaultCase left, VDefaultCase right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Constructs a new model element of type <see cref="DefaultCaseDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDefaultCase"/> left element</param>
        /// <param name="right">The <see cref="VDefaultCase"/> right element</param>
        public DefaultCaseDiff(VDefaultCase left, VDefaultCase right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Leaves both sides null and the result Unknown.
        /// </summary>
        private DefaultCaseDiff() : this(default(VDefaultCase), default(VDefaultCase), DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Accepts a visitor of the DiffModel (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            // Passes this diff itself to VisitDefaultCase.
            visitor.VisitDefaultCase(this);
        }
        
        /// <summary>
        /// Accepts a visitor for an <see cref="VOdxElement"/> (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Added visits Right. All other results visit Left.
            if(Result == DiffResult.Added)
            {
                visitor.VisitDefaultCase(Right);
            } else {
                visitor.VisitDefaultCase(Left);
            }
        }
    }
}
