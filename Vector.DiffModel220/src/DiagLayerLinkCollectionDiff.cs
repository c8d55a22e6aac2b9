/*
 * Holds the comparison result for a pair of diagnostic-layer-link collections and keeps a list of
 * per-link diffs in the shared mProperties table. The constructor creates that list sized from the
 * two compared collections, and the DiagLayerLink property reads or replaces it under one fixed
 * key. Two Accept overloads let a visitor work either on the diff or on one compared side selected
 * by the diff result.
 */
using Vector.ODXToolset.ODX220Model;
using System;

namespace Vector.DiffModel220
{
    //--------------------------------------------------------------------------------

    /// <summary>
    /// Diff class for the odx-model::DIAG-LAYER-LINK-COLLECTION element.
    /// </summary>
    public class DiagLayerLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        //--------------------------------------------------

        /// <summary> Member DIAG-LAYER-LINK, Type: OdxElementDiff, Card.: *</summary>
        public DiffList<OdxElementDiff> DiagLayerLink
        {
            get
            {
                // The null check on mProperties and the as-cast together make the getter return
                // null instead of throwing when the table, the entry or its type is missing.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    // The key uses the collection name, not the property name; it must stay
                    // identical in the getter, the setter and the constructor.
                    mProperties.TryGetValue("DiagLayerLinkCollection", out element);
                }
                return element as DiffList<OdxElementDiff>;
            }
            set
            {
                this.mProperties["DiagLayerLinkCollection"] = value;
            }
        }

        //--------------------------------------------------

        public VDiagLayerLinkCollection Left
        {
            // Returns null if the stored left object is not a VDiagLayerLinkCollection.
            get { return this.mLeft as VDiagLayerLinkCollection; }
            set { this.mLeft = value; }
        }

        public VDiagLayerLinkCollection Right
        {
            get { return this.mRight as VDiagLayerLinkCollection; }
            set { this.mRight = value; }
        }

        //--------------------------------------------------

        /// <summary>Constructor. Besides assigning the parameters to the members of this class the constructor initializes all descendants of type IDiffElement.</summary>
        public DiagLayerLinkCollectionDiff(VDiagLayerLinkCollection left, VDiagLayerLinkCollection right, DiffResult result)
          :
          base(left, right, result)
        {
            // Size for the list: with both sides present it is the larger count, e.g. 2 on the
            // left and 7 on the right gives 7; with one side it is that side's count; with no
            // sides it remains 0.
            int maxCount = 0;
            if (left != null)
            {
                if (right != null)
                {
                    maxCount = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    maxCount = left.Count();
                }
            }
            else if (right != null)
            {
                maxCount = right.Count();
            }
            // Storing the list here means the getter returns an empty list rather than null for a
            // freshly built diff.
            this.mProperties["DiagLayerLinkCollection"] = new DiffList<OdxElementDiff>(maxCount);
        }

        //------------------------------------------------------------

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagLayerLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added sends Right to the visitor; all other results, Unknown included, send
            // Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagLayerLinkCollection(this.Right);
            }
            else
            {
                visitor.VisitDiagLayerLinkCollection(this.Left);
            }
        }
        
        //------------------------------------------------------------

        public DiagLayerLinkCollectionDiff(VDiagLayerLinkCollection left, VDiagLayerLinkCollection right) : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with both sides null and result Unknown, so the list is created with size 0.
        /// </summary>
        private DiagLayerLinkCollectionDiff() : this(null, null, DiffResult.Unknown)
        {
        }
    }

    //--------------------------------------------------------------------------------

} // End of namespace Vector.DiffModel220
