/*
 * Compares a left and a right VFlashClassLink, storing the diffs of their individual properties in
 * the inherited mProperties map, keyed by property name. Link and FlashClass read and write that
 * map under the keys "Link" and "FlashClass". Left and Right give typed access to the inherited
 * mLeft and mRight fields. The two Accept overloads send a visitor either to this diff object or
 * to one of the two compared model elements, chosen by Result.
 */
namespace Vector.DiffModel220
{
    public class FlashClassLinkDiff : OdxElementDiff, IDiffElement
    {       
        // -------------- local access properties/methods ------------------------------------------

        public Vector.DiffModel220.ILinkDiff Link
        {
            get
            {
                // Starts as null, so the getter returns null when mProperties is null or when the
                // stored entry is not an ILinkDiff.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out element);
                }
                return element as ILinkDiff;
            }

            set
            {
                // Unlike the getter, this writes without a null check, so mProperties must already
                // exist before the setter is called.
                mProperties["Link"] = value;
            }
        }       

        public Vector.DiffModel220.FlashClassDiff FlashClass
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FlashClass", out element);
                }
                // The as cast turns an entry of any other diff type under "FlashClass" into null
                // instead of throwing.
                return element as FlashClassDiff;
            }

            set
            {
                mProperties["FlashClass"] = value;
            }
        }       

        // -------------- inherited access properties/methods -------------------------------------

        public new ODXToolset.ODX220Model.VFlashClassLink Left
        {
            get
            {
                // Returns null when mLeft holds an element that is not a VFlashClassLink, because
                // as does not throw.
                return mLeft as ODXToolset.ODX220Model.VFlashClassLink;
            }

            set
            { 
                // Writes the inherited field, so code that reads the base Left property sees the
                // same object.
                mLeft = value;
            }
        }

        public new ODXToolset.ODX220Model.VFlashClassLink Right
        {
            get
            {
                return mRight as ODXToolset.ODX220Model.VFlashClassLink;
            }

            set
            { 
                mRight = value;
            }
        }
        
        // -------------- constructors -------------------------------------------------------------

        public FlashClassLinkDiff (Vector.ODXToolset.ODX220Model.VFlashClassLink left, Vector.ODXToolset.ODX220Model.VFlashClassLink right, DiffResult result) : base (left, right, result)
        {
        }

        /// <summary>
        /// Leaves the outcome at DiffResult.Unknown, for which the VOdxElementVisitor overload of
        /// Accept visits Left.
        /// </summary>
        public FlashClassLinkDiff (Vector.ODXToolset.ODX220Model.VFlashClassLink left, Vector.ODXToolset.ODX220Model.VFlashClassLink right) : this (left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Builds a diff with both sides null and Result Unknown.
        /// </summary>
        FlashClassLinkDiff() : this(null as ODXToolset.ODX220Model.VFlashClassLink, null as ODXToolset.ODX220Model.VFlashClassLink, DiffResult.Unknown)
        {
        }

        // -------------- overrides ----------------------------------------------------------------

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Double dispatch: the visitor's type-specific method receives the diff object itself,
            // not a model element.
            visitor.VisitFlashClassLink(this);
        }

        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
            {
                // Added is the only result that visits the right-hand element. For example, a diff
                // with Result Added, Left null and Right set passes Right to VisitFlashClassLink.
                visitor.VisitFlashClassLink(Right);
                return;
            }
            // Every result other than Added, Unknown included, ends up here, and Left may be null,
            // as in a diff built by the parameterless constructor.
            visitor.VisitFlashClassLink(Left);
        }
    }
}
