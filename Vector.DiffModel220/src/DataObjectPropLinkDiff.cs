namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;
    /// <summary>
    /// Difference of two <see cref="VDataObjectPropLink"/> elements
    /// </summary> 
    public partial class DataObjectPropLinkDiff : OdxElementDiff, IDataObjectPropLinkStructureLinkChoiceDiff, IDiffElement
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
        /// Gets/sets the alias object property <see cref="DataObjectPropDiff"/> DataObjectProp.
        /// </summary>
        public DataObjectPropDiff DataObjectProp
        {
            // Uses a separate key from "Link", so setting one leaves the other untouched.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("DataObjectProp", out element); } return element as DataObjectPropDiff; }
            set { mProperties["DataObjectProp"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the left element of type <see cref="VDataObjectPropLink"/>
        /// </summary>
        public new VDataObjectPropLink Left
        {
            get { return mLeft as VDataObjectPropLink; }
            set { mLeft = value; }
        }
        
        /// <summary>
        /// Gets/sets the right element of type <see cref="VDataObjectPropLink"/>
        /// </summary>
        public new VDataObjectPropLink Right
        {
            get { return mRight as VDataObjectPropLink; }
            set { mRight = value; }
        }
           
        /// <summary>
        /// Constructs a new model element of type <see cref="DataObjectPropLinkDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataObjectPropLink"/> left element</param>
        /// <param name="right">The <see cref="VDataObjectPropLink"/> right element</param>
        /// <param name="result">The kind of difference that was detected (Added, Removed, Unchanged,...)</param>
        public DataObjectPropLinkDiff(VDataObjectPropLink left, VDataObjectPropLink right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Constructs a new model element of type <see cref="DataObjectPropLinkDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDataObjectPropLink"/> left element</param>
        /// <param name="right">The <see cref="VDataObjectPropLink"/> right element</param>
        public DataObjectPropLinkDiff(VDataObjectPropLink left, VDataObjectPropLink right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Leaves both sides null and the result Unknown.
        /// </summary>
        private DataObjectPropLinkDiff() : this(default(VDataObjectPropLink), default(VDataObjectPropLink), DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Accepts a visitor of the DiffModel (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            visitor.VisitDataObjectPropLink(this);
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
                visitor.VisitDataObjectPropLink(Right);
            } else {
                visitor.VisitDataObjectPropLink(Left);
            }
        }
        
        /// <summary>
        /// Is Left or Right an ODXLINK.
        /// </summary>
        public  bool IsDataObjectPropRef()
        {
            // Returns false when Link is unset. Only when Link is set does it ask the link whether
            // it is an ODXLINK.
            return (this.Link != null) && this.Link.IsOdxlink();
        }
        
        /// <summary>
        /// Gets the ODXLINK of Left or Right.
        /// </summary>
        /// <returns>Null if not an ODXLINK</returns>
        public  DataObjectPropLinkDiff GetAsDataObjectPropRef()
        {
            // Returns this same object, not a copy or a new diff.
            return this.IsDataObjectPropRef() ? this : null;
        }
        
        /// <summary>
        /// Is Left or Right an SNREF.
        /// </summary>
        public  bool IsDataObjectPropSnref()
        {
            // Checks for SNREF the same way. Whether the link is an ODXLINK or an SNREF is decided
            // by the link diff.
            return (this.Link != null) && this.Link.IsSnref();
        }
        
        /// <summary>
        /// Gets the SNREF of Left or Right.
        /// </summary>
        /// <returns>Null if not an SNREF</returns>
        public  DataObjectPropLinkDiff GetAsDataObjectPropSnref()
        {
            return this.IsDataObjectPropSnref() ? this : null;
        }
        
        /// <summary>
        /// Is Left or Right a structure ODXLINK.
        /// </summary>
        public  bool IsStructureRef()
        {
            // Always false, because this type covers only the data object prop side of the choice
            // interface.
            return false;
        }
        
        /// <summary>
        /// Gets the structure ODXLINK of Left or Right.
        /// </summary>
        /// <returns>Always null</returns>
        public  StructureLinkDiff GetAsStructureRef()
        {
            // Always null, matching IsStructureRef.
            return null;
        }
        
        /// <summary>
        /// Is Left or Right a structure SNREF.
        /// </summary>
        public  bool IsStructureSnref()
        {
            // Always false, for the same reason as IsStructureRef.
            return false;
        }
        
        /// <summary>
        /// Gets the structure SNREF of Left or Right.
        /// </summary>
        /// <returns>Always null</returns>
        public  StructureLinkDiff GetAsStructureSnref()
        {
            // Always null, matching IsStructureSnref.
            return null;
        }
        
    }
}
