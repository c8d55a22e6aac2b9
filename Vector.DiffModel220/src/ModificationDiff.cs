using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DiffModel for Modification.
    /// </summary>
    public class ModificationDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Gets or sets the Change.
        /// </summary>
        public PrimitiveTypeDiff<string> Change
        {
            // Change and Reason are both string diffs, so only the key tells them apart. Swapping
            // keys would swap the values without any error.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Change", out diff);
                }
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                // The key must match the getter's literal exactly, or the stored diff is never
                // read.
                this.mProperties["Change"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Reason.
        /// </summary>
        public PrimitiveTypeDiff<string> Reason
        {
            get
            {
                // Returns null for a missing table, a missing "Reason" entry, or an entry that is
                // not a string diff.
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Reason", out diff);
                }
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                this.mProperties["Reason"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the left ODX element.
        /// </summary>
        public VModification Left
        {
            get
            {
                // A stored element of another type gives null here.
                return this.mLeft as VModification;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the right ODX element.
        /// </summary>
        public VModification Right
        {
            get
            {
                return this.mRight as VModification;
            }
            set
            {
                this.mRight = value;
            }
        }
        
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        /// <param name="result">The result.</param>
        public ModificationDiff(VModification left, VModification right, DiffResult result)
            : base(left, right, result)
        {
            
        }
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        public ModificationDiff(VModification left, VModification right)
            : this(left, right, DiffResult.Unknown)
        {
            
        }
        
        /// <summary>
        /// Produces a diff with both elements null and an Unknown result.
        /// </summary>
        private ModificationDiff()
            : this(null, null, DiffResult.Unknown)
        {   }

        /// <summary>
        /// Accepts an ODX Diff Model visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitModification(this);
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
            // Right is visited only when the result is Added. All other results visit Left, so a
            // left element is needed for them.
            if (this.Result == DiffResult.Added)
            {                
                visitor.VisitModification(this.Right);
            }
            else // DiffResult.Deleted, Changed, Equal, Unknown
            {
                visitor.VisitModification(this.Left);
            }
        }
    }
}
