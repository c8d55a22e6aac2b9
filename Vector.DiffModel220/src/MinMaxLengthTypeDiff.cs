using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DiffModel for MinMaxLengthType.
    /// </summary>
    public class MinMaxLengthTypeDiff : DiagCodedTypeDiff, IDiffElement
    {
        /// <summary>
        /// Gets or sets the MaxLength.
        /// </summary>
        public PrimitiveTypeDiff<uint> MaxLength
        {
            // Both length bounds are unsigned diffs. An entry of another numeric type under either
            // key reads as null.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("MaxLength", out diff);
                }
                return diff as PrimitiveTypeDiff<uint>;
            }
            set
            {
                this.mProperties["MaxLength"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the MinLength.
        /// </summary>
        public PrimitiveTypeDiff<uint> MinLength
        {
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("MinLength", out diff);
                }
                return diff as PrimitiveTypeDiff<uint>;
            }
            set
            {
                // The "MinLength" key must stay distinct from "MaxLength". Sharing a key would
                // make one bound overwrite the other.
                this.mProperties["MinLength"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Termination.
        /// </summary>
        public PrimitiveTypeDiff<VMinMaxLengthType.VTermination> Termination
        {
            // The diff is typed on the nested termination enum, so a diff over any other enum
            // reads as null.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Termination", out diff);
                }
                return diff as PrimitiveTypeDiff<VMinMaxLengthType.VTermination>;
            }
            set
            {
                this.mProperties["Termination"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the left ODX element.
        /// </summary>
        public VMinMaxLengthType Left
        {
            // Only the left side is typed here. The right element is taken as a general diag coded
            // type by the constructors.
            get
            {
                return this.mLeft as VMinMaxLengthType;
            }
            set
            {
                this.mLeft = value;
            }
        }

        
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        /// <param name="result">The result.</param>
        public MinMaxLengthTypeDiff(VMinMaxLengthType left, VDiagCodedType right, DiffResult result)
            : base(left, right, result)
        {
            
        }
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        public MinMaxLengthTypeDiff(VMinMaxLengthType left, VDiagCodedType right)
            : this(left, right, DiffResult.Unknown)
        {
            
        }
        
        /// <summary>
        /// Yields a diff with both elements null and an Unknown result.
        /// </summary>
        private MinMaxLengthTypeDiff()
            : this(null, null, DiffResult.Unknown)
        {   }

        /// <summary>
        /// Accepts an ODX Diff Model visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMinMaxLengthType(this);
        }
        
        /// <summary>
        /// Accepts an ODX visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        /// <remarks>
        /// Redirects to the visit function of this / the added object.
        /// </remarks>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // For Added the right element is cast to VMinMaxLengthType. If it is some other diag
            // coded type, the visitor receives null.
            if (this.Result == DiffResult.Added)
            {                
                visitor.VisitMinMaxLengthType(this.Right as VMinMaxLengthType);
            }
            else // DiffResult.Deleted, Changed, Equal, Unknown
            {
                visitor.VisitMinMaxLengthType(this.Left);
            }
        }
    }
}
