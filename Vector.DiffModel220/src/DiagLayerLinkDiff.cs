/*
 * Holds the comparison result for a pair of diagnostic-layer links, with two nested diffs kept in
 * the shared mProperties table: one for the link reference and one for the linked diagnostic
 * layer. Both members are read with a null-tolerant lookup and stored by their setters under fixed
 * keys. The constructor bodies add no entries. Accept either passes this diff to a model visitor
 * or passes one compared side to an element visitor.
 */
using Vector.ODXToolset.ODX220Model;
using System;

namespace Vector.DiffModel220
{
    //--------------------------------------------------------------------------------

    /// <summary>
    /// Diff class for the odx-model::DIAG-LAYER-LINK element.
    /// </summary>
    public class DiagLayerLinkDiff : OdxElementDiff, IDiffElement
    {
        //--------------------------------------------------

        /// <summary> Member LINK, Type: ILinkDiff, Card.: 1</summary>
        public ILinkDiff Link
        {
            get
            {
                // Because ILinkDiff is an interface, the as-cast succeeds for any stored object
                // implementing it and yields null otherwise, as well as when mProperties is null
                // or the key is absent.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("Link", out element);
                }
                return element as ILinkDiff;
            }
            set
            {
                this.mProperties["Link"] = value;
            }
        }

        /// <summary> Member DIAG-LAYER, Type: DiagLayerDiff, Card.: 1</summary>
        public DiagLayerDiff DiagLayer
        {
            get
            {
                // Returns null unless an entry of type DiagLayerDiff is stored under this key.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("DiagLayer", out element);
                }
                return element as DiagLayerDiff;
            }
            set
            {
                this.mProperties["DiagLayer"] = value;
            }
        }

        //--------------------------------------------------

        public VDiagLayerLink Left
        {
            // The as-cast returns null when the stored left object is not a VDiagLayerLink.
            get { return this.mLeft as VDiagLayerLink; }
            set { this.mLeft = value; }
        }

        public VDiagLayerLink Right
        {
            get { return this.mRight as VDiagLayerLink; }
            set { this.mRight = value; }
        }

        //--------------------------------------------------

        /// <summary>Constructor. Besides assigning the parameters to the members of this class the constructor initializes all descendants of type IDiffElement.</summary>
        public DiagLayerLinkDiff(VDiagLayerLink left, VDiagLayerLink right, DiffResult result)
          :
          base(left, right, result)
        {
        }

        //------------------------------------------------------------

        public DiagLayerLinkDiff(VDiagLayerLink left, VDiagLayerLink right) : this(left, right, DiffResult.Unknown)
        {
        }


        /// <summary>
        /// Creates an instance with no sides and result Unknown; both member getters return null
        /// until something stores their entries.
        /// </summary>
        private DiagLayerLinkDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagLayerLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added passes Right; every other result, including Unknown, passes Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagLayerLink(this.Right);
            }
            else
            {
                visitor.VisitDiagLayerLink(this.Left);
            }
        }
    }

    //--------------------------------------------------------------------------------

} // End of namespace Vector.DiffModel220
