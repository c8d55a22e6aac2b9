/*
 * Holds the comparison result for a pair of diagnostic-layer containers and exposes the nested
 * diff of their layer collections through the shared mProperties table. The constructor bodies add
 * nothing to that table. The collection diff is visible only once it has been stored through the
 * DiagLayerCollection setter or by other code under the same key. The Accept overloads hand a
 * visitor either this diff or one compared side.
 */
using Vector.ODXToolset.ODX220Model;
using System;

namespace Vector.DiffModel220
{
    //--------------------------------------------------------------------------------

    /// <summary>
    /// Diff class for the odx-model::DIAG-LAYER-CONTAINER element.
    /// </summary>
    public class DiagLayerContainerDiff : OdxCategoryDiff, IDiffElement
    {
        //--------------------------------------------------

        /// <summary> Member DIAG-LAYER-COLLECTION, Type: DiagLayerCollectionDiff, Card.: 1</summary>
        public DiagLayerCollectionDiff DiagLayerCollection
        {
            get
            {
                // Yields null when mProperties is null, when no entry exists under the key, or
                // when the entry is not a DiagLayerCollectionDiff.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("DiagLayerCollection", out element);
                }
                return element as DiagLayerCollectionDiff;
            }
            set
            {
                this.mProperties["DiagLayerCollection"] = value;
            }
        }

        //--------------------------------------------------

        public VDiagLayerContainer Left
        {
            // The as-cast gives null when the stored left side is not a VDiagLayerContainer.
            get { return this.mLeft as VDiagLayerContainer; }
            set { this.mLeft = value; }
        }

        public VDiagLayerContainer Right
        {
            get { return this.mRight as VDiagLayerContainer; }
            set { this.mRight = value; }
        }

        //--------------------------------------------------

        /// <summary>Constructor. Besides assigning the parameters to the members of this class the constructor initializes all descendants of type IDiffElement.</summary>
        public DiagLayerContainerDiff(VDiagLayerContainer left, VDiagLayerContainer right, DiffResult result)
          :
          base(left, right, result)
        {
        }

        //------------------------------------------------------------

        public DiagLayerContainerDiff(VDiagLayerContainer left, VDiagLayerContainer right) : this(left, right, DiffResult.Unknown)
        {
        }


        /// <summary>
        /// Builds an instance with no sides and a result of Unknown; nothing is stored in
        /// mProperties by the constructor bodies.
        /// </summary>
        private DiagLayerContainerDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagLayerContainer(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; any other result, including Unknown, selects Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagLayerContainer(this.Right);
            }
            else
            {
                visitor.VisitDiagLayerContainer(this.Left);
            }
        }
    }

    //--------------------------------------------------------------------------------

} // End of namespace Vector.DiffModel220
