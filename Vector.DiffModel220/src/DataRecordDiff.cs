namespace Vector.DiffModel220
{
    using System;
    using Vector.ODXToolset.ODX220Model;
    /// <summary>
    /// Difference of two <see cref="VDataRecord"/> elements
    /// </summary> 
    public partial class DataRecordDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Gets/sets the alias object property <see cref="PrimitiveTypeDiff{String}"/> Rule.
        /// </summary>
        public PrimitiveTypeDiff<string> Rule
        {
            // Returns null for a missing map, an absent "Rule" key, or an entry of another type.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("Rule", out element); } return element as PrimitiveTypeDiff<string>; }
            // Replaces any earlier "Rule" entry.
            set { mProperties["Rule"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="PrimitiveTypeDiff{String}"/> Key.
        /// </summary>
        public PrimitiveTypeDiff<string> Key
        {
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("Key", out element); } return element as PrimitiveTypeDiff<string>; }
            set { mProperties["Key"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="IdentValueDiff"/> DataId.
        /// </summary>
        public IdentValueDiff DataId
        {
            // DataId is stored as an IdentValueDiff. An entry of another type under "DataId" reads
            // as null.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("DataId", out element); } return element as IdentValueDiff; }
            set { mProperties["DataId"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="SdgCollectionDiff"/> SdgCollection.
        /// </summary>
        public SdgCollectionDiff SdgCollection
        {
            // Null means no entry was stored, not an empty collection.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("SdgCollection", out element); } return element as SdgCollectionDiff; }
            set { mProperties["SdgCollection"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="DatafileDiff"/> Datafile.
        /// </summary>
        public DatafileDiff Datafile
        {
            // The nested DatafileDiff keeps its own properties in its own map, not in this
            // record's map.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("Datafile", out element); } return element as DatafileDiff; }
            set { mProperties["Datafile"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="PrimitiveTypeDiff{String}"/> Data.
        /// </summary>
        public PrimitiveTypeDiff<string> Data
        {
            // Data and Dataformat use separate keys, so changing one leaves the other as it was.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("Data", out element); } return element as PrimitiveTypeDiff<string>; }
            set { mProperties["Data"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="AudienceDiff"/> Audience.
        /// </summary>
        public AudienceDiff Audience
        {
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("Audience", out element); } return element as AudienceDiff; }
            set { mProperties["Audience"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="PrimitiveTypeDiff{VDataformatSelection}"/> Dataformat.
        /// </summary>
        public PrimitiveTypeDiff<VDataformatSelection> Dataformat
        {
            // Same enum diff type as DataformatDiff.Selection, but kept under "Dataformat" in this
            // record's own map.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("Dataformat", out element); } return element as PrimitiveTypeDiff<VDataformatSelection>; }
            set { mProperties["Dataformat"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the left element of type <see cref="VDataRecord"/>
        /// </summary>
        public new VDataRecord Left
        {
            // Reads null when the left element is not a VDataRecord.
            get { return mLeft as VDataRecord; }
            set { mLeft = value; }
        }
        
        /// <summary>
        /// Gets/sets the right element of type <see cref="VDataRecord"/>
        /// </summary>
        public new VDataRecord Right
        {
            get { return mRight as VDataRecord; }
            set { mRight = value; }
        }
           
        /// <summary>
        /// Constructs a new model element of type <see cref="DataRecordDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataRecord"/> left element</param>
        /// <param name="right">The <see cref="VDataRecord"/> right element</param>
        /// <param name="result">The kind of difference that was detected (Added, Removed, Unchanged,...)</param>
        public DataRecordDiff(VDataRecord left, VDataRecord right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Constructs a new model element of type <see cref="DataRecordDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataRecord"/> left element</param>
        /// <param name="right">The <see cref="VDataRecord"/> right element</param>
        public DataRecordDiff(VDataRecord left, VDataRecord right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Leaves both sides null and the result Unknown.
        /// </summary>
        private DataRecordDiff() : this(default(VDataRecord), default(VDataRecord), DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Accepts a visitor of the DiffModel (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            visitor.VisitDataRecord(this);
        }
        
        /// <summary>
        /// Accepts a visitor for an <see cref="VOdxElement"/> (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Added visits Right. Every other result visits Left, which may be null.
            if(Result == DiffResult.Added)
            {
                visitor.VisitDataRecord(Right);
            } else {
                visitor.VisitDataRecord(Left);
            }
        }
    }
}
