namespace Vector.DiffModel220
{
    using System;
    using Vector.ODXToolset.ODX220Model;
    /// <summary>
    /// Difference of two <see cref="VDescription"/> elements
    /// </summary> 
    public partial class DescriptionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Gets/sets the alias object property <see cref="PrimitiveTypeDiff{String}"/> Content.
        /// </summary>
        public PrimitiveTypeDiff<string> Content
        {
            // Returns null when the map is missing, "Content" is absent, or the entry has another
            // type.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("Content", out element); } return element as PrimitiveTypeDiff<string>; }
            // Replaces any earlier "Content" entry.
            set { mProperties["Content"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="ExternalDocCollectionDiff"/> ExternalDocCollection.
        /// </summary>
        public ExternalDocCollectionDiff ExternalDocCollection
        {
            // Null means no difference was recorded, not an empty document collection.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("ExternalDocCollection", out element); } return element as ExternalDocCollectionDiff; }
            set { mProperties["ExternalDocCollection"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="PrimitiveTypeDiff{String}"/> Ti.
        /// </summary>
        public PrimitiveTypeDiff<string> Ti
        {
            // Read and written under the key "Ti" exactly, so both accessors must keep that
            // spelling.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("Ti", out element); } return element as PrimitiveTypeDiff<string>; }
            set { mProperties["Ti"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the left element of type <see cref="VDescription"/>
        /// </summary>
        public new VDescription Left
        {
            // Reads null if the stored left element is not a VDescription.
            get { return mLeft as VDescription; }
            set { mLeft = value; }
        }
        
        /// <summary>
        /// Gets/sets the right element of type <see cref="VDescription"/>
        /// </summary>
        public new VDescription Right
        {
            get { return mRight as VDescription; }
            set { mRight = value; }
        }
           
        /// <summary>
        /// Constructs a new model element of type <see cref="DescriptionDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDescription"/> left element</param>
        /// <param name="right">The <see cref="VDescription"/> right element</param>
        /// <param name="result">The kind of difference that was detected (Added, Removed, Unchanged,...)</param>
        public DescriptionDiff(VDescription left, VDescription right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Constructs a new model element of type <see cref="DescriptionDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDescription"/> left element</param>
        /// <param name="right">The <see cref="VDescription"/> right element</param>
        public DescriptionDiff(VDescription left, VDescription right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Leaves both sides null and the result Unknown.
        /// </summary>
        private DescriptionDiff() : this(default(VDescription), default(VDescription), DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Accepts a visitor of the DiffModel (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            // Double dispatch to VisitDescription with this diff.
            visitor.VisitDescription(this);
        }
        
        /// <summary>
        /// Accepts a visitor for an <see cref="VOdxElement"/> (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Added is the only result that visits Right. Every other result, Unknown included,
            // visits Left, which may then be null.
            if(Result == DiffResult.Added)
            {
                visitor.VisitDescription(Right);
            } else {
                visitor.VisitDescription(Left);
            }
        }
    }
}
