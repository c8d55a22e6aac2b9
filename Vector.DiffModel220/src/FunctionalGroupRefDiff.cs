/*
 * Compares a left and a right VFunctionalGroupRef, building on ParentRefDiff. Its own
 * FunctionalGroup diff is kept in the inherited mProperties map under the key "FunctionalGroup".
 * Left and Right retype the inherited mLeft and mRight fields. The Accept overloads visit either
 * this diff or one compared element, with Result choosing the side.
 */
namespace Vector.DiffModel220
{
    public class FunctionalGroupRefDiff : ParentRefDiff, IDiffElement
    {       
        // -------------- local access properties/methods ------------------------------------------

        public Vector.DiffModel220.FunctionalGroupDiff FunctionalGroup
        {
            get
            {
                // Stays null when mProperties is null or when the entry is not a
                // FunctionalGroupDiff.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FunctionalGroup", out element);
                }
                return element as FunctionalGroupDiff;
            }

            set
            {
                // The map is indexed without a null check, so mProperties must already exist.
                mProperties["FunctionalGroup"] = value;
            }
        }       

        // -------------- inherited access properties/methods -------------------------------------

        public new ODXToolset.ODX220Model.VFunctionalGroupRef Left
        {
            get
            {
                // The as cast gives null when mLeft holds a different element type.
                return mLeft as ODXToolset.ODX220Model.VFunctionalGroupRef;
            }

            set
            { 
                // Writes the inherited field, so base-class code sees the same left element.
                mLeft = value;
            }
        }

        public new ODXToolset.ODX220Model.VFunctionalGroupRef Right
        {
            get
            {
                return mRight as ODXToolset.ODX220Model.VFunctionalGroupRef;
            }

            set
            { 
                mRight = value;
            }
        }
        
        // -------------- constructors -------------------------------------------------------------

        public FunctionalGroupRefDiff (Vector.ODXToolset.ODX220Model.VFunctionalGroupRef left, Vector.ODXToolset.ODX220Model.VFunctionalGroupRef right, DiffResult result) : base (left, right, result)
        {
        }

        /// <summary>
        /// Result starts as Unknown, for which element visiting uses Left.
        /// </summary>
        public FunctionalGroupRefDiff (Vector.ODXToolset.ODX220Model.VFunctionalGroupRef left, Vector.ODXToolset.ODX220Model.VFunctionalGroupRef right) : this (left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Creates a diff with both sides null and Result Unknown.
        /// </summary>
        FunctionalGroupRefDiff() : this(null as ODXToolset.ODX220Model.VFunctionalGroupRef, null as ODXToolset.ODX220Model.VFunctionalGroupRef, DiffResult.Unknown)
        {
        }

        // -------------- overrides ----------------------------------------------------------------

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Passes this diff itself to VisitFunctionalGroupRef.
            visitor.VisitFunctionalGroupRef(this);
        }

        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Only Added visits Right, and any other result, including Unknown, falls through to
            // Left, which may be null.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitFunctionalGroupRef(Right);
                return;
            }
            visitor.VisitFunctionalGroupRef(Left);
        }
    }
}
