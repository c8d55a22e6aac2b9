using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DiffModel for Mem.
    /// </summary>
    public class MemDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Gets or sets the SessionCollection.
        /// </summary>
        public SessionCollectionDiff SessionCollection
        {
            // Each of the three collection diffs sits under its own key. A null return means no
            // diff was stored for that collection or the entry has another type.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("SessionCollection", out diff);
                }
                return diff as SessionCollectionDiff;
            }
            set
            {
                // The key literal must equal the getter's. Otherwise the collection diff is stored
                // but never found.
                this.mProperties["SessionCollection"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the DatablockCollection.
        /// </summary>
        public DatablockCollectionDiff DatablockCollection
        {
            // Returns null when the table is absent or holds nothing of type
            // DatablockCollectionDiff under this key.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("DatablockCollection", out diff);
                }
                return diff as DatablockCollectionDiff;
            }
            set
            {
                this.mProperties["DatablockCollection"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the FlashdataCollection.
        /// </summary>
        public FlashdataCollectionDiff FlashdataCollection
        {
            // A missing or wrongly typed entry reads back as null.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("FlashdataCollection", out diff);
                }
                return diff as FlashdataCollectionDiff;
            }
            set
            {
                this.mProperties["FlashdataCollection"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the left ODX element.
        /// </summary>
        public VMem Left
        {
            get
            {
                // A stored element that is not a VMem yields null.
                return this.mLeft as VMem;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the right ODX element.
        /// </summary>
        public VMem Right
        {
            get
            {
                return this.mRight as VMem;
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
        public MemDiff(VMem left, VMem right, DiffResult result)
            : base(left, right, result)
        {
            
        }
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        public MemDiff(VMem left, VMem right)
            : this(left, right, DiffResult.Unknown)
        {
            
        }
        
        /// <summary>
        /// Builds a diff with no elements and an Unknown result.
        /// </summary>
        private MemDiff()
            : this(null, null, DiffResult.Unknown)
        {   }

        /// <summary>
        /// Accepts an ODX Diff Model visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMem(this);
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
            // Right is used only for Added. Every other result visits Left, which must be set for
            // those cases.
            if (this.Result == DiffResult.Added)
            {                
                visitor.VisitMem(this.Right);
            }
            else // DiffResult.Deleted, Changed, Equal, Unknown
            {
                visitor.VisitMem(this.Left);
            }
        }
    }
}
