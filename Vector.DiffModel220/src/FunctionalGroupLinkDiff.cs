/*
 * Compares a left and a right VFunctionalGroupLink and keeps two property diffs, "Link" and
 * "FunctionalGroup", in the inherited mProperties map. Typed getters read each entry by key and
 * cast it, and setters write it back under the same key. Left and Right give typed access to the
 * inherited mLeft and mRight fields. The Accept overloads dispatch to this diff, or to the left or
 * right compared element, depending on Result.
 */
namespace Vector.DiffModel220
{
    public class FunctionalGroupLinkDiff : OdxElementDiff, IDiffElement
    {       
        // -------------- local access properties/methods ------------------------------------------

        public Vector.DiffModel220.ILinkDiff Link
        {
            get
            {
                // The getter falls back to this null when mProperties is null or when the "Link"
                // entry is not an ILinkDiff.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out element);
                }
                return element as ILinkDiff;
            }

            set
            {
                // Needs mProperties to be non-null, since there is no guard in the setter.
                mProperties["Link"] = value;
            }
        }       

        public Vector.DiffModel220.FunctionalGroupDiff FunctionalGroup
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FunctionalGroup", out element);
                }
                // The FunctionalGroup entry is cast to FunctionalGroupDiff, and a mismatched type
                // yields null.
                return element as FunctionalGroupDiff;
            }

            set
            {
                mProperties["FunctionalGroup"] = value;
            }
        }       

        // -------------- inherited access properties/methods -------------------------------------

        public new ODXToolset.ODX220Model.VFunctionalGroupLink Left
        {
            get
            {
                // Returns null if mLeft is not a VFunctionalGroupLink.
                return mLeft as ODXToolset.ODX220Model.VFunctionalGroupLink;
            }

            set
            { 
                // Stores into the base field that the base Left property also reads.
                mLeft = value;
            }
        }

        public new ODXToolset.ODX220Model.VFunctionalGroupLink Right
        {
            get
            {
                return mRight as ODXToolset.ODX220Model.VFunctionalGroupLink;
            }

            set
            { 
                mRight = value;
            }
        }
        
        // -------------- constructors -------------------------------------------------------------

        public FunctionalGroupLinkDiff (Vector.ODXToolset.ODX220Model.VFunctionalGroupLink left, Vector.ODXToolset.ODX220Model.VFunctionalGroupLink right, DiffResult result) : base (left, right, result)
        {
        }

        /// <summary>
        /// Defaults Result to DiffResult.Unknown, so element visiting will pick Left.
        /// </summary>
        public FunctionalGroupLinkDiff (Vector.ODXToolset.ODX220Model.VFunctionalGroupLink left, Vector.ODXToolset.ODX220Model.VFunctionalGroupLink right) : this (left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides are null and Result is Unknown.
        /// </summary>
        FunctionalGroupLinkDiff() : this(null as ODXToolset.ODX220Model.VFunctionalGroupLink, null as ODXToolset.ODX220Model.VFunctionalGroupLink, DiffResult.Unknown)
        {
        }

        // -------------- overrides ----------------------------------------------------------------

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Hands this diff to the visitor's VisitFunctionalGroupLink overload for diffs.
            visitor.VisitFunctionalGroupLink(this);
        }

        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Added is the only result that visits Right. For example, Result Added with Left null
            // calls VisitFunctionalGroupLink(Right) once.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitFunctionalGroupLink(Right);
                return;
            }
            // Every result except Added ends here, and Left is passed even when null.
            visitor.VisitFunctionalGroupLink(Left);
        }
    }
}
