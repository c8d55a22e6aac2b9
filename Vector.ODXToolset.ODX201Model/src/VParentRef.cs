/*
 * Abstract base for links to a parent layer. Besides the link data, it owns two collections naming
 * the diagnostic communications and variables that are not inherited through this parent.
 * Subclasses supply the target type, cloning and visitor dispatch.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public abstract class VParentRef : VOdxlink
    {
        public abstract VParentRef CloneParentRef(VOdxElement iParent);
        public abstract void Accept(VParentRefVisitor visitor);

        // default constructor
        public VParentRef(VOdxElement iOdxElement) : base(iOdxElement)
        {
            SetRootElement(iOdxElement.GetRootElement());
            mNotInheritedDiagCommCollection = new VNotInheritedDiagCommCollection(this);
            mNotInheritedVariableCollection = new VNotInheritedVariableCollection(this);
        }
        
        // copy constructor
        public VParentRef(VParentRef iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            // Both collections are copied with the new reference as their parent instead of being
            // shared with the original.
            mNotInheritedDiagCommCollection = new VNotInheritedDiagCommCollection(iRhs.NotInheritedDiagCommCollection(), this);
            mNotInheritedVariableCollection = new VNotInheritedVariableCollection(iRhs.NotInheritedVariableCollection(), this);
        }

        public VNotInheritedDiagCommCollection NotInheritedDiagCommCollection() { return mNotInheritedDiagCommCollection; }

        /// <summary>
        /// True only when at least one entry exists; an empty collection counts as absent.
        /// </summary>
        public bool HasNotInheritedDiagCommCollection() { return mNotInheritedDiagCommCollection.Count() > 0; }
        
        public VNotInheritedVariableCollection NotInheritedVariableCollection() { return mNotInheritedVariableCollection; }

        public bool HasNotInheritedVariableCollection() { return mNotInheritedVariableCollection.Count() > 0; }

        protected VNotInheritedDiagCommCollection mNotInheritedDiagCommCollection;
        protected VNotInheritedVariableCollection mNotInheritedVariableCollection;

	    /// <summary>
	    /// No child tags are handled at this level, so HandleTag here fills neither collection.
	    /// </summary>
	    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement) { return (false); }
    }
}
