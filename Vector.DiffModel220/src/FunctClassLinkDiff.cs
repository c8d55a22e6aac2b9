/*
 * Compares a left and a right VFunctClassLink, storing the diffs for its "Link" and "FunctClass"
 * properties in the inherited mProperties map. Typed getters look up each entry by key and cast
 * it, and typed setters write the entry back under the same key. Left and Right retype the
 * inherited mLeft and mRight fields. The two Accept overloads dispatch to this diff, or, depending
 * on Result, to one of the compared elements.
 */
namespace Vector.DiffModel220
{
    public class FunctClassLinkDiff : OdxElementDiff, IDiffElement
    {       
        // -------------- local access properties/methods ------------------------------------------

        public Vector.DiffModel220.ILinkDiff Link
        {
            get
            {
                // Null is returned if mProperties is null or the "Link" entry is not an ILinkDiff.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out element);
                }
                return element as ILinkDiff;
            }

            set
            {
                // Indexes mProperties without the getter's null check, so the map must be created
                // before any assignment.
                mProperties["Link"] = value;
            }
        }       

        public Vector.DiffModel220.FunctClassDiff FunctClass
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FunctClass", out element);
                }
                // The FunctClass entry is read back as a FunctClassDiff, and an entry of any other
                // type yields null.
                return element as FunctClassDiff;
            }

            set
            {
                mProperties["FunctClass"] = value;
            }
        }       

        // -------------- inherited access properties/methods -------------------------------------

        public new ODXToolset.ODX220Model.VFunctClassLink Left
        {
            get
            {
                // Gives null when mLeft is not a VFunctClassLink.
                return mLeft as ODXToolset.ODX220Model.VFunctClassLink;
            }

            set
            { 
                // Assigns the base field, so base-class code reading mLeft sees this value.
                mLeft = value;
            }
        }

        public new ODXToolset.ODX220Model.VFunctClassLink Right
        {
            get
            {
                return mRight as ODXToolset.ODX220Model.VFunctClassLink;
            }

            set
            { 
                mRight = value;
            }
        }
        
        // -------------- constructors -------------------------------------------------------------

        public FunctClassLinkDiff (Vector.ODXToolset.ODX220Model.VFunctClassLink left, Vector.ODXToolset.ODX220Model.VFunctClassLink right, DiffResult result) : base (left, right, result)
        {
        }

        /// <summary>
        /// Uses DiffResult.Unknown, for which element visiting takes Left.
        /// </summary>
        public FunctClassLinkDiff (Vector.ODXToolset.ODX220Model.VFunctClassLink left, Vector.ODXToolset.ODX220Model.VFunctClassLink right) : this (left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both compared sides are null and Result is Unknown.
        /// </summary>
        FunctClassLinkDiff() : this(null as ODXToolset.ODX220Model.VFunctClassLink, null as ODXToolset.ODX220Model.VFunctClassLink, DiffResult.Unknown)
        {
        }

        // -------------- overrides ----------------------------------------------------------------

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Passes this diff itself to VisitFunctClassLink.
            visitor.VisitFunctClassLink(this);
        }

        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Only Added selects the right-hand element, so for example Result Added visits Right
            // and then returns, and Left is never visited.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitFunctClassLink(Right);
                return;
            }
            // Handles every other result, Unknown included, and passes Left even if it is null.
            visitor.VisitFunctClassLink(Left);
        }
    }
}
