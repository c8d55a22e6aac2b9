/*
 * Compares a left and a right VFlashdataLink and keeps two property diffs, "Link" and "Flashdata",
 * in the inherited mProperties map. The typed Link and Flashdata properties are the way into that
 * map, and the typed Left and Right properties give access to the inherited mLeft and mRight
 * fields. Accept routes a diff visitor to this object, and routes an element visitor to either
 * Right or Left, depending on Result.
 */
namespace Vector.DiffModel220
{
    public class FlashdataLinkDiff : OdxElementDiff, IDiffElement
    {       
        // -------------- local access properties/methods ------------------------------------------

        public Vector.DiffModel220.ILinkDiff Link
        {
            get
            {
                // Null is the result whenever mProperties is null or the entry stored under "Link"
                // is not an ILinkDiff.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out element);
                }
                return element as ILinkDiff;
            }

            set
            {
                // Assumes mProperties exists, since the map is indexed directly here even though
                // the getter guards against null.
                mProperties["Link"] = value;
            }
        }       

        public Vector.DiffModel220.FlashdataDiff Flashdata
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Flashdata", out element);
                }
                // If the "Flashdata" entry holds some other diff type, the as cast gives null.
                return element as FlashdataDiff;
            }

            set
            {
                mProperties["Flashdata"] = value;
            }
        }       

        // -------------- inherited access properties/methods -------------------------------------

        public new ODXToolset.ODX220Model.VFlashdataLink Left
        {
            get
            {
                // The as cast gives null if mLeft is not a VFlashdataLink.
                return mLeft as ODXToolset.ODX220Model.VFlashdataLink;
            }

            set
            { 
                // Updates the base field, so the base class and this property stay in sync.
                mLeft = value;
            }
        }

        public new ODXToolset.ODX220Model.VFlashdataLink Right
        {
            get
            {
                return mRight as ODXToolset.ODX220Model.VFlashdataLink;
            }

            set
            { 
                mRight = value;
            }
        }
        
        // -------------- constructors -------------------------------------------------------------

        public FlashdataLinkDiff (Vector.ODXToolset.ODX220Model.VFlashdataLink left, Vector.ODXToolset.ODX220Model.VFlashdataLink right, DiffResult result) : base (left, right, result)
        {
        }

        /// <summary>
        /// Result defaults to Unknown, which makes the element-visitor Accept use Left.
        /// </summary>
        public FlashdataLinkDiff (Vector.ODXToolset.ODX220Model.VFlashdataLink left, Vector.ODXToolset.ODX220Model.VFlashdataLink right) : this (left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Creates an empty diff: null on both sides and Result Unknown.
        /// </summary>
        FlashdataLinkDiff() : this(null as ODXToolset.ODX220Model.VFlashdataLink, null as ODXToolset.ODX220Model.VFlashdataLink, DiffResult.Unknown)
        {
        }

        // -------------- overrides ----------------------------------------------------------------

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Hands this diff, not a model element, to the visitor's VisitFlashdataLink.
            visitor.VisitFlashdataLink(this);
        }

        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
            {
                // For Added the right element is visited. For example, Result Added with Right set
                // and Left null calls VisitFlashdataLink(Right) once and returns.
                visitor.VisitFlashdataLink(Right);
                return;
            }
            // Reached for every result except Added, and passes Left even when it is null.
            visitor.VisitFlashdataLink(Left);
        }
    }
}
