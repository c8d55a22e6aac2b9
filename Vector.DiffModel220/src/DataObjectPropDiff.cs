namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;
    /// <summary>
    /// Difference of two <see cref="VDataObjectProp"/> elements
    /// </summary> 
    public partial class DataObjectPropDiff : DopBaseDiff, IDiffElement
    {
        /// <summary>
        /// Gets/sets the alias object property <see cref="CompuMethodDiff"/> CompuMethod.
        /// </summary>
        public CompuMethodDiff CompuMethod
        {
            // Returns null for a missing map, an absent "CompuMethod" key, or an entry of another
            // diff type. Null means no sub-difference was recorded.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("CompuMethod", out element); } return element as CompuMethodDiff; }
            // Replaces any existing entry. Storing null keeps the key, but it reads back as null.
            set { mProperties["CompuMethod"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="DiagCodedTypeDiff"/> DiagCodedType.
        /// </summary>
        public DiagCodedTypeDiff DiagCodedType
        {
            // Uses the same lookup under "DiagCodedType". Null when unset or of another type.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("DiagCodedType", out element); } return element as DiagCodedTypeDiff; }
            set { mProperties["DiagCodedType"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="PhysicalTypeDiff"/> PhysicalType.
        /// </summary>
        public PhysicalTypeDiff PhysicalType
        {
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("PhysicalType", out element); } return element as PhysicalTypeDiff; }
            set { mProperties["PhysicalType"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="InternalConstrDiff"/> InternalConstr.
        /// </summary>
        public InternalConstrDiff InternalConstr
        {
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("InternalConstr", out element); } return element as InternalConstrDiff; }
            set { mProperties["InternalConstr"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="UnitLinkDiff"/> UnitRef.
        /// </summary>
        public UnitLinkDiff UnitRef
        {
            // The key is "UnitRef" although the type is a link diff. Getter and setter must use
            // the same string.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("UnitRef", out element); } return element as UnitLinkDiff; }
            set { mProperties["UnitRef"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="InternalConstrDiff"/> PhysConstr.
        /// </summary>
        public InternalConstrDiff PhysConstr
        {
            // PhysConstr reuses InternalConstrDiff as its type but lives under its own key
            // "PhysConstr", so it never aliases InternalConstr.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("PhysConstr", out element); } return element as InternalConstrDiff; }
            set { mProperties["PhysConstr"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the left element of type <see cref="VDataObjectProp"/>
        /// </summary>
        public new VDataObjectProp Left
        {
            // The as cast makes a left element of another type read as null here.
            get { return mLeft as VDataObjectProp; }
            set { mLeft = value; }
        }
        
        /// <summary>
        /// Gets/sets the right element of type <see cref="VDataObjectProp"/>
        /// </summary>
        public new VDataObjectProp Right
        {
            get { return mRight as VDataObjectProp; }
            set { mRight = value; }
        }
           
        /// <summary>
        /// Constructs a new model element of type <see cref="DataObjectPropDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataObjectProp"/> left element</param>
        /// <param name="right">The <see cref="VDataObjectProp"/> right element</param>
        /// <param name="result">The kind of difference that was detected (Added, Removed, Unchanged,...)</param>
        public DataObjectPropDiff(VDataObjectProp left, VDataObjectProp right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Constructs a new model element of type <see cref="DataObjectPropDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataObjectProp"/> left element</param>
        /// <param name="right">The <see cref="VDataObjectProp"/> right element</param>
        public DataObjectPropDiff(VDataObjectProp left, VDataObjectProp right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Leaves both sides null and the result Unknown.
        /// </summary>
        private DataObjectPropDiff() : this(default(VDataObjectProp), default(VDataObjectProp), DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Accepts a visitor of the DiffModel (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            visitor.VisitDataObjectProp(this);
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
                visitor.VisitDataObjectProp(Right);
            } else {
                visitor.VisitDataObjectProp(Left);
            }
        }
    }
}
