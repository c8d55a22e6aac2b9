/*
 * The reference side of the diag object connector choice. It may hold a resolved
 * VDiagObjectConnector, reports itself as a reference, and returns null from
 * GetAsDiagObjectConnector.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a DIAG-OBJECT-CONNECTOR, held as an ODXLINK or SNREF.
    /// </summary>
    public class VDiagObjectConnectorLink : VOdxElement, IDiagObjectConnectorDiagObjectConnectorLinkChoice
    {
        /// <summary>
        /// Starts as null; HasDiagObjectConnector tells whether a target has been set.
        /// </summary>
        protected VDiagObjectConnector mDiagObjectConnector;

        public VDiagObjectConnectorLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDiagObjectConnector GetDiagObjectConnector() { return mDiagObjectConnector; }
        public void SetDiagObjectConnector(VDiagObjectConnector iDiagObjectConnector) { mDiagObjectConnector = iDiagObjectConnector; }
        public bool HasDiagObjectConnector() { return mDiagObjectConnector != null; }

        /// <summary>
        /// Returns null even when a target is set. Reach the target through GetDiagObjectConnector,
        /// not through this accessor.
        /// </summary>
        public VDiagObjectConnector GetAsDiagObjectConnector() { return null; }

        public VDiagObjectConnectorLink GetAsDiagObjectConnectorRef() { return this; }

        public bool IsDiagObjectConnector() { return false; }

        public bool IsDiagObjectConnectorRef() { return true; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagObjectConnectorLink(this); }
    }
}
