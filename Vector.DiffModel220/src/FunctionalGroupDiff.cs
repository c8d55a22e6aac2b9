/*
 * Compares a left and a right VFunctionalGroup. Diffs for three child collections (diag variable
 * proxies, variable groups and parent references) are kept in the inherited mProperties map, each
 * under its own property name. Left and Right retype the inherited mLeft and mRight fields as
 * VFunctionalGroup. Accept passes this diff to an OdxDiffModelVisitor, or passes one compared
 * VFunctionalGroup to a VOdxElementVisitor, with Result deciding which side.
 */
namespace Vector.DiffModel220
{
    public class FunctionalGroupDiff : HierarchyElementDiff, IDiffElement
    {       
        // -------------- local access properties/methods ------------------------------------------

        public Vector.DiffModel220.DiagVariableProxyCollectionDiff DiagVariableProxyCollection
        {
            get
            {
                // Starts as null, so the getter returns null when mProperties is null or when the
                // entry has a different type.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DiagVariableProxyCollection", out element);
                }
                return element as DiagVariableProxyCollectionDiff;
            }

            set
            {
                // Writes into mProperties without a null check, so the map has to exist before
                // this setter runs.
                mProperties["DiagVariableProxyCollection"] = value;
            }
        }       

        public Vector.DiffModel220.VariableGroupCollectionDiff VariableGroupCollection
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    // The literal key must match the setter's "VariableGroupCollection". A
                    // mismatch would leave the getter returning null.
                    mProperties.TryGetValue("VariableGroupCollection", out element);
                }
                return element as VariableGroupCollectionDiff;
            }

            set
            {
                mProperties["VariableGroupCollection"] = value;
            }
        }       

        public Vector.DiffModel220.ParentRefCollectionDiff ParentRefCollection
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ParentRefCollection", out element);
                }
                // An entry that is not a ParentRefCollectionDiff is returned as null.
                return element as ParentRefCollectionDiff;
            }

            set
            {
                // Stores the parent-reference collection diff under its own key, separate from the
                // other two collections.
                mProperties["ParentRefCollection"] = value;
            }
        }       

        // -------------- inherited access properties/methods -------------------------------------

        public new ODXToolset.ODX220Model.VFunctionalGroup Left
        {
            get
            {
                // Returns null when mLeft is not a VFunctionalGroup.
                return mLeft as ODXToolset.ODX220Model.VFunctionalGroup;
            }

            set
            { 
                // Writes the base field, so the hidden base Left and this typed Left refer to the
                // same object.
                mLeft = value;
            }
        }

        public new ODXToolset.ODX220Model.VFunctionalGroup Right
        {
            get
            {
                return mRight as ODXToolset.ODX220Model.VFunctionalGroup;
            }

            set
            { 
                mRight = value;
            }
        }
        
        // -------------- constructors -------------------------------------------------------------

        public FunctionalGroupDiff (Vector.ODXToolset.ODX220Model.VFunctionalGroup left, Vector.ODXToolset.ODX220Model.VFunctionalGroup right, DiffResult result) : base (left, right, result)
        {
        }

        /// <summary>
        /// Starts with Result Unknown, which makes element visiting use Left.
        /// </summary>
        public FunctionalGroupDiff (Vector.ODXToolset.ODX220Model.VFunctionalGroup left, Vector.ODXToolset.ODX220Model.VFunctionalGroup right) : this (left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Gives a diff with no compared elements and Result Unknown.
        /// </summary>
        FunctionalGroupDiff() : this(null as ODXToolset.ODX220Model.VFunctionalGroup, null as ODXToolset.ODX220Model.VFunctionalGroup, DiffResult.Unknown)
        {
        }

        // -------------- overrides ----------------------------------------------------------------

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The diff visitor's VisitFunctionalGroup receives this object, which gives it access
            // to the collection diffs.
            visitor.VisitFunctionalGroup(this);
        }

        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // For Added the right-hand group is visited, and for all other results, Unknown
            // included, the left-hand group is visited.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitFunctionalGroup(Right);
                return;
            }
            // Left can be null here, for instance after the parameterless constructor.
            visitor.VisitFunctionalGroup(Left);
        }
    }
}
