/*
 * Holds the comparison result for a pair of diagnostic-layer-container collections, one from each
 * compared side, and gives access to a list of per-element diffs. The constructor sizes that list
 * from the two collections and stores it in the shared mProperties table under a fixed key, which
 * the DiagLayerContainer property then reads and replaces. Visitors reach the object through two
 * Accept overloads: one receives the diff itself, the other receives one compared side, chosen by
 * the diff result.
 */
using Vector.ODXToolset.ODX220Model;
using System;

namespace Vector.DiffModel220
{
    //--------------------------------------------------------------------------------

    /// <summary>
    /// Diff class for the odx-model::DIAG-LAYER-CONTAINER-COLLECTION element.
    /// </summary>
    public class DiagLayerContainerCollectionDiff : OdxElementDiff, IDiffElement
    {
        //--------------------------------------------------

        /// <summary> Member DIAG-LAYER-CONTAINER, Type: OdxElementDiff, Card.: *</summary>
        public DiffList<OdxElementDiff> DiagLayerContainer
        {
            get
            {
                // The lookup is skipped when mProperties is null, and the as-cast turns an entry
                // of any other type into null, so a missing or mistyped entry reads as null rather
                // than throwing.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    // The key is the collection name, not the property name; the getter, the
                    // setter and the constructor must all use this same string, or the getter
                    // silently finds nothing.
                    mProperties.TryGetValue("DiagLayerContainerCollection", out element);
                }
                return element as DiffList<OdxElementDiff>;
            }
            set
            {
                this.mProperties["DiagLayerContainerCollection"] = value;
            }
        }

        //--------------------------------------------------

        public VDiagLayerContainerCollection Left
        {
            // The as-cast returns null when the base field holds an object of some other type, so
            // a mismatched side reads as null instead of raising an exception.
            get { return this.mLeft as VDiagLayerContainerCollection; }
            set { this.mLeft = value; }
        }

        public VDiagLayerContainerCollection Right
        {
            get { return this.mRight as VDiagLayerContainerCollection; }
            set { this.mRight = value; }
        }

        //--------------------------------------------------

        /// <summary>Constructor. Besides assigning the parameters to the members of this class the constructor initializes all descendants of type IDiffElement.</summary>
        public DiagLayerContainerCollectionDiff(VDiagLayerContainerCollection left, VDiagLayerContainerCollection right, DiffResult result)
          :
          base(left, right, result)
        {
            // Size passed to the new DiffList: with both sides present it is the larger count,
            // e.g. 3 on the left and 5 on the right gives 5; with one side present it is that
            // side's count; with both null it stays 0.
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
            // This entry is what the DiagLayerContainer getter returns right after construction,
            // so the list exists even when both sides are null.
            this.mProperties["DiagLayerContainerCollection"] = new DiffList<OdxElementDiff>(maxCount);
        }

        //------------------------------------------------------------

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagLayerContainerCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff passes Right; every other result, including the Unknown set by the
            // two-argument constructor, passes Left, so the visitor gets whatever Left holds.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagLayerContainerCollection(this.Right);
            }
            else
            {
                visitor.VisitDiagLayerContainerCollection(this.Left);
            }
        }
        
        //------------------------------------------------------------

        public DiagLayerContainerCollectionDiff(VDiagLayerContainerCollection left, VDiagLayerContainerCollection right) : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with both sides null and result Unknown, which leaves the size at 0 and stores an
        /// empty list.
        /// </summary>
        private DiagLayerContainerCollectionDiff() : this(null, null, DiffResult.Unknown)
        {
        }
    }

    //--------------------------------------------------------------------------------

} // End of namespace Vector.DiffModel220
