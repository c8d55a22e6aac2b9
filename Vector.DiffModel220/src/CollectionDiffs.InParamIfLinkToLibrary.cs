/*
 * Four diff nodes record how a pair of ODX 2.2.0 collections compare: in-param-if-links, input
 * params, item values and libraries. Each class follows the same pattern. Its constructor keeps
 * the left and right collections and the DiffResult through the base class, then stores an empty
 * DiffList of child diffs in the shared mProperties map under a fixed key. The typed property
 * reads that entry back from the map. Two Accept overloads route either the diff node itself or
 * one of its compared collections to the matching visitor method.
 */
namespace Vector.DiffModel220 
{
    using System;
    using Vector.ODXToolset.ODX220Model;
    /// <summary>
    /// Diff node for a pair of VInParamIfLinkCollection instances; the child element diffs go in
    /// the DiffList exposed by InParamIfLink.
    /// </summary>
    public class InParamIfLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The child list lives in the base class's mProperties map under
        /// "InParamIfLinkCollection", not in a field, so the getter and setter must use that exact
        /// key.
        /// </summary>
        public  DiffList<OdxElementDiff> InParamIfLink
        {
            get 
            { 
                // The getter returns null in three cases: mProperties is null, the key is absent,
                // or the stored value is not a DiffList<OdxElementDiff>.
                IDiffElement temp = null;
            	if( mProperties!=null )
                	mProperties.TryGetValue("InParamIfLinkCollection", out temp); 
                return temp as DiffList<OdxElementDiff>; 
            }
            // The setter replaces the entry under the same key the getter reads, so assigning null
            // makes the getter return null afterward.
            set { mProperties["InParamIfLinkCollection"] = value; }
        }
        /// <summary>
        /// Left and Right cast the base fields with "as", so a stored object of another type reads
        /// back as null rather than throwing.
        /// </summary>
        public Vector.ODXToolset.ODX220Model.VInParamIfLinkCollection Left { get { return mLeft as Vector.ODXToolset.ODX220Model.VInParamIfLinkCollection; } set { mLeft = value; } }
        public Vector.ODXToolset.ODX220Model.VInParamIfLinkCollection Right { get { return mRight as Vector.ODXToolset.ODX220Model.VInParamIfLinkCollection; } set { mRight = value; } }
        public InParamIfLinkCollectionDiff(Vector.ODXToolset.ODX220Model.VInParamIfLinkCollection left, Vector.ODXToolset.ODX220Model.VInParamIfLinkCollection right, DiffResult result) 
            : base(left, right, result)
        {
            // The list size is taken from whichever sides are present. Left 3 and right 5 gives 5.
            // Left 4 and right null gives 4. Both null gives 0.
            int size = 0;
            if( left!=null ) { if( right != null) { size = Math.Max(left.Count(),right.Count() ); } else { size = left.Count(); }}  
            else if( right!=null ) { size = right.Count(); }
            // This entry is always written here, so after construction the InParamIfLink getter
            // finds a list.
            mProperties["InParamIfLinkCollection"] = new DiffList<OdxElementDiff>(size);
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInParamIfLinkCollection(this);
        }
        /// <summary>
        /// This overload hands the visitor one of the compared collections rather than the diff
        /// node.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result selects Right. Every other result, including Unknown, passes
            // Left to the visitor.
            if ( Result == DiffResult.Added )
            {
                visitor.VisitInParamIfLinkCollection(Right);
            }
            else
            {
                visitor.VisitInParamIfLinkCollection(Left);
            }
        }
        /// <summary>
        /// Two-argument form chains to the main constructor with DiffResult.Unknown, so
        /// Accept(VOdxElementVisitor) will visit Left.
        /// </summary>
        public InParamIfLinkCollectionDiff(Vector.ODXToolset.ODX220Model.VInParamIfLinkCollection left, Vector.ODXToolset.ODX220Model.VInParamIfLinkCollection right ) 
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Parameterless form passes null for both sides, so the child list is created with size 0.
        /// </summary>
        private InParamIfLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
    /// <summary>
    /// Same pattern as the link diff above, applied to VInputParamCollection; its children go under
    /// the key "InputParamCollection".
    /// </summary>
    public class InputParamCollectionDiff : OdxElementDiff, IDiffElement
    {
        public  DiffList<OdxElementDiff> InputParam
        {
            get 
            { 
                IDiffElement temp = null;
            	if( mProperties!=null )
                	mProperties.TryGetValue("InputParamCollection", out temp); 
                return temp as DiffList<OdxElementDiff>; 
            }
            set { mProperties["InputParamCollection"] = value; }
        }
        public Vector.ODXToolset.ODX220Model.VInputParamCollection Left { get { return mLeft as Vector.ODXToolset.ODX220Model.VInputParamCollection; } set { mLeft = value; } }
        public Vector.ODXToolset.ODX220Model.VInputParamCollection Right { get { return mRight as Vector.ODXToolset.ODX220Model.VInputParamCollection; } set { mRight = value; } }
        public InputParamCollectionDiff(Vector.ODXToolset.ODX220Model.VInputParamCollection left, Vector.ODXToolset.ODX220Model.VInputParamCollection right, DiffResult result) 
            : base(left, right, result)
        {
            // With one side missing, the size comes from the other side. With both present, the
            // larger count is used, e.g. 2 and 6 gives 6.
            int size = 0;
            if( left!=null ) { if( right != null) { size = Math.Max(left.Count(),right.Count() ); } else { size = left.Count(); }}  
            else if( right!=null ) { size = right.Count(); }
            mProperties["InputParamCollection"] = new DiffList<OdxElementDiff>(size);
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInputParamCollection(this);
        }
        /// <summary>
        /// An Added result visits Right; any other result visits Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if ( Result == DiffResult.Added )
            {
                visitor.VisitInputParamCollection(Right);
            }
            else
            {
                visitor.VisitInputParamCollection(Left);
            }
        }
        public InputParamCollectionDiff(Vector.ODXToolset.ODX220Model.VInputParamCollection left, Vector.ODXToolset.ODX220Model.VInputParamCollection right ) 
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Builds an empty node with both sides null, a size of 0 and an Unknown result.
        /// </summary>
        private InputParamCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
    /// <summary>
    /// Diff node for VItemValueCollection pairs; the ItemValue getter reads the
    /// "ItemValueCollection" entry from mProperties.
    /// </summary>
    public class ItemValueCollectionDiff : OdxElementDiff, IDiffElement
    {
        public  DiffList<OdxElementDiff> ItemValue
        {
            get 
            { 
                IDiffElement temp = null;
            	if( mProperties!=null )
                	mProperties.TryGetValue("ItemValueCollection", out temp); 
                return temp as DiffList<OdxElementDiff>; 
            }
            set { mProperties["ItemValueCollection"] = value; }
        }
        public Vector.ODXToolset.ODX220Model.VItemValueCollection Left { get { return mLeft as Vector.ODXToolset.ODX220Model.VItemValueCollection; } set { mLeft = value; } }
        public Vector.ODXToolset.ODX220Model.VItemValueCollection Right { get { return mRight as Vector.ODXToolset.ODX220Model.VItemValueCollection; } set { mRight = value; } }
        public ItemValueCollectionDiff(Vector.ODXToolset.ODX220Model.VItemValueCollection left, Vector.ODXToolset.ODX220Model.VItemValueCollection right, DiffResult result) 
            : base(left, right, result)
        {
            // Sized from the larger of the two counts, or from the single side that is present, or
            // 0 when neither is.
            int size = 0;
            if( left!=null ) { if( right != null) { size = Math.Max(left.Count(),right.Count() ); } else { size = left.Count(); }}  
            else if( right!=null ) { size = right.Count(); }
            mProperties["ItemValueCollection"] = new DiffList<OdxElementDiff>(size);
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitItemValueCollection(this);
        }
        /// <summary>
        /// Right is visited only for Added; every other result goes to Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if ( Result == DiffResult.Added )
            {
                visitor.VisitItemValueCollection(Right);
            }
            else
            {
                visitor.VisitItemValueCollection(Left);
            }
        }
        public ItemValueCollectionDiff(Vector.ODXToolset.ODX220Model.VItemValueCollection left, Vector.ODXToolset.ODX220Model.VItemValueCollection right ) 
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Chains to the main constructor with null sides and DiffResult.Unknown.
        /// </summary>
        private ItemValueCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
    /// <summary>
    /// Diff node for VLibraryCollection pairs; the child diffs are kept under the
    /// "LibraryCollection" key.
    /// </summary>
    public class LibraryCollectionDiff : OdxElementDiff, IDiffElement
    {
        public  DiffList<OdxElementDiff> Library
        {
            get 
            { 
                IDiffElement temp = null;
            	if( mProperties!=null )
                	mProperties.TryGetValue("LibraryCollection", out temp); 
                return temp as DiffList<OdxElementDiff>; 
            }
            set { mProperties["LibraryCollection"] = value; }
        }
        public Vector.ODXToolset.ODX220Model.VLibraryCollection Left { get { return mLeft as Vector.ODXToolset.ODX220Model.VLibraryCollection; } set { mLeft = value; } }
        public Vector.ODXToolset.ODX220Model.VLibraryCollection Right { get { return mRight as Vector.ODXToolset.ODX220Model.VLibraryCollection; } set { mRight = value; } }
        public LibraryCollectionDiff(Vector.ODXToolset.ODX220Model.VLibraryCollection left, Vector.ODXToolset.ODX220Model.VLibraryCollection right, DiffResult result) 
            : base(left, right, result)
        {
            // Same size rule as the other classes: 1 and 1 gives 1, null and 7 gives 7.
            int size = 0;
            if( left!=null ) { if( right != null) { size = Math.Max(left.Count(),right.Count() ); } else { size = left.Count(); }}  
            else if( right!=null ) { size = right.Count(); }
            mProperties["LibraryCollection"] = new DiffList<OdxElementDiff>(size);
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLibraryCollection(this);
        }
        /// <summary>
        /// As in the other classes, Added routes Right to VisitLibraryCollection and any other
        /// result routes Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if ( Result == DiffResult.Added )
            {
                visitor.VisitLibraryCollection(Right);
            }
            else
            {
                visitor.VisitLibraryCollection(Left);
            }
        }
        public LibraryCollectionDiff(Vector.ODXToolset.ODX220Model.VLibraryCollection left, Vector.ODXToolset.ODX220Model.VLibraryCollection right ) 
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Leaves both sides null, so the Library list is created with size 0.
        /// </summary>
        private LibraryCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
