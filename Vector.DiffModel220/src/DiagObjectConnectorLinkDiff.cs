/*
 * Holds the comparison result for a pair of diagnostic-object-connector links, keeping a
 * link-reference diff and the diff of the referenced connector in the shared mProperties table. It
 * is the reference option of the same choice interface that DiagObjectConnectorDiff implements,
 * and its query methods return the mirror-image constants. Accept passes this diff to a model
 * visitor, or one compared side to an element visitor according to the result.
 */
using Vector.ODXToolset.ODX220Model;
using System;

namespace Vector.DiffModel220
{
    //--------------------------------------------------------------------------------

    /// <summary>
    /// Diff class for the odx-model::DIAG-OBJECT-CONNECTOR-LINK element.
    /// </summary>
    public class DiagObjectConnectorLinkDiff : OdxElementDiff, IDiagObjectConnectorDiagObjectConnectorLinkChoiceDiff, IDiffElement
    {
        //--------------------------------------------------

        /// <summary> Member LINK, Type: ILinkDiff, Card.: 1</summary>
        public ILinkDiff Link
        {
            get
            {
                // Any stored object implementing ILinkDiff is accepted by the as-cast; otherwise,
                // or when mProperties is null or the key is absent, the result is null.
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

        /// <summary> Member DIAG-OBJECT-CONNECTOR, Type: DiagObjectConnectorDiff, Card.: 1</summary>
        public DiagObjectConnectorDiff DiagObjectConnector
        {
            get
            {
                // This member nests a full DiagObjectConnectorDiff, so the referenced connector's
                // own members are reached through it.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("DiagObjectConnector", out element);
                }
                return element as DiagObjectConnectorDiff;
            }
            set
            {
                this.mProperties["DiagObjectConnector"] = value;
            }
        }

        //--------------------------------------------------

        public VDiagObjectConnectorLink Left
        {
            // The as-cast returns null when the stored left object is not a
            // VDiagObjectConnectorLink.
            get { return this.mLeft as VDiagObjectConnectorLink; }
            set { this.mLeft = value; }
        }

        public VDiagObjectConnectorLink Right
        {
            get { return this.mRight as VDiagObjectConnectorLink; }
            set { this.mRight = value; }
        }

        //--------------------------------------------------

        /// <summary>Constructor. Besides assigning the parameters to the members of this class the constructor initializes all descendants of type IDiffElement.</summary>
        public DiagObjectConnectorLinkDiff(VDiagObjectConnectorLink left, VDiagObjectConnectorLink right, DiffResult result)
          :
          base(left, right, result)
        {
        }

        //------------------------------------------------------------

        public DiagObjectConnectorLinkDiff(VDiagObjectConnectorLink left, VDiagObjectConnectorLink right) : this(left, right, DiffResult.Unknown)
        {
        }


        /// <summary>
        /// Creates an instance with no sides and result Unknown; both members read as null until
        /// set.
        /// </summary>
        private DiagObjectConnectorLinkDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagObjectConnectorLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added hands Right to the visitor; every other result, including Unknown, hands Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagObjectConnectorLink(this.Right);
            }
            else
            {
                visitor.VisitDiagObjectConnectorLink(this.Left);
            }
        }
        
        //------------------------------------------------------------

        public bool IsDiagObjectConnector()
        {
            // Constant false and a null conversion mark this class as not the direct connector
            // option.
            return false;
        }

        public DiagObjectConnectorDiff GetAsDiagObjectConnector()
        {
            return null;
        }

        public bool IsDiagObjectConnectorRef()
        {
            return true;
        }

        /// <summary>
        /// Returns this instance itself; paired with the constant true above.
        /// </summary>
        public DiagObjectConnectorLinkDiff GetAsDiagObjectConnectorRef()
        {
            return this;
        }
        
        //------------------------------------------------------------
    }

    //--------------------------------------------------------------------------------

} // End of namespace Vector.DiffModel220
