namespace Vector.DiffModel220
{
    using System;
    using Vector.ODXToolset.ODX220Model;
    /// <summary>
    /// Difference of two <see cref="VDatafile"/> elements
    /// </summary> 
    public partial class DatafileDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Gets/sets the alias object property <see cref="PrimitiveTypeDiff{String}"/> BaseMember.
        /// </summary>
        public PrimitiveTypeDiff<string> BaseMember
        {
            // Returns null in three cases: there is no property map, no entry was stored under
            // "BaseMember", or the stored entry is not a PrimitiveTypeDiff of string.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("BaseMember", out element); } return element as PrimitiveTypeDiff<string>; }
            // Assigning replaces any earlier entry under this key. The key string must match the
            // getter's exactly, or the value is never read back.
            set { mProperties["BaseMember"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the alias object property <see cref="PrimitiveTypeDiff{Boolean}"/> LateboundDatafile.
        /// </summary>
        public PrimitiveTypeDiff<bool> LateboundDatafile
        {
            // Uses the same lookup under the key "LateboundDatafile". A missing entry reads as
            // null, not as an unchanged false.
            get { IDiffElement element = null; if(mProperties != null) { mProperties.TryGetValue("LateboundDatafile", out element); } return element as PrimitiveTypeDiff<bool>; }
            set { mProperties["LateboundDatafile"] = value; }
        }
        
        /// <summary>
        /// Gets/sets the left element of type <see cref="VDatafile"/>
        /// </summary>
        public new VDatafile Left
        {
            // Shares the base field, so a left element of another type reads back here as null.
            get { return mLeft as VDatafile; }
            set { mLeft = value; }
        }
        
        /// <summary>
        /// Gets/sets the right element of type <see cref="VDatafile"/>
        /// </summary>
        public new VDatafile Right
        {
            get { return mRight as VDatafile; }
            set { mRight = value; }
        }
           
        /// <summary>
        /// Constructs a new model element of type <see cref="DatafileDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDatafile"/> left element</param>
        /// <param name="right">The <see cref="VDatafile"/> right element</param>
        /// <param name="result">The kind of difference that was detected (Added, Removed, Unchanged,...)</param>
        public DatafileDiff(VDatafile left, VDatafile right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Constructs a new model element of type <see cref="DatafileDiff"/>.
        /// </summary>
        /// <param name="left">The <see cref="VDatafile"/> left element</param>
        /// <param name="right">The <see cref="VDatafile"/> right element</param>
        public DatafileDiff(VDatafile left, VDatafile right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Leaves both sides null and the result Unknown.
        /// </summary>
        private DatafileDiff() : this(default(VDatafile), default(VDatafile), DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Accepts a visitor of the DiffModel (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            visitor.VisitDatafile(this);
        }
        
        /// <summary>
        /// Accepts a visitor for an <see cref="VOdxElement"/> (double dispatch)
        /// </summary>
        /// <param name="visitor">The visitor to be triggered</param>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Only Added visits Right. Every other result, Unknown included, visits Left, which
            // may then be null.
            if(Result == DiffResult.Added)
            {
                visitor.VisitDatafile(Right);
            } else {
                visitor.VisitDatafile(Left);
            }
        }
    }
}
