/*
 * Models a DIAG-OBJECT-CONNECTOR: a qualified element owning four connector lists, for DTCs,
 * environment data, function diag-comms and table rows. It is one side of a choice interface whose
 * other side is VDiagObjectConnectorLink. Code holding the interface asks IsDiagObjectConnector or
 * IsDiagObjectConnectorRef and then takes the matching GetAs accessor. Here the inline side
 * answers true and returns itself, while its reference accessor returns null.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DIAG-OBJECT-CONNECTOR.
    /// </summary>
    public class VDiagObjectConnector : VQualified, IDiagObjectConnectorDiagObjectConnectorLinkChoice
    {
        protected VDtcConnectorCollection mDtcConnectorCollection;
        protected VEnvDataConnectorCollection mEnvDataConnectorCollection;
        protected VFunctionDiagCommConnectorCollection mFunctionDiagCommConnectorCollection;
        protected VTableRowConnectorCollection mTableRowConnectorCollection;

        public VDiagObjectConnector(VOdxElement iParent)
            : base(iParent)
        {
            mDtcConnectorCollection = new VDtcConnectorCollection(this);
            mEnvDataConnectorCollection = new VEnvDataConnectorCollection(this);
            mFunctionDiagCommConnectorCollection = new VFunctionDiagCommConnectorCollection(this);
            // All four lists are built here with this connector as parent, so each accessor
            // returns a list rather than null on a new instance.
            mTableRowConnectorCollection = new VTableRowConnectorCollection(this);
        }

        public VDtcConnectorCollection DtcConnectorCollection() { return mDtcConnectorCollection; }

        public VEnvDataConnectorCollection EnvDataConnectorCollection() { return mEnvDataConnectorCollection; }

        public VFunctionDiagCommConnectorCollection FunctionDiagCommConnectorCollection() { return mFunctionDiagCommConnectorCollection; }

        public VTableRowConnectorCollection TableRowConnectorCollection() { return mTableRowConnectorCollection; }

        public VDiagObjectConnector GetAsDiagObjectConnector() { return this; }

        /// <summary>
        /// Returns null because this is the inline choice. Check IsDiagObjectConnectorRef first to
        /// avoid dereferencing null.
        /// </summary>
        public VDiagObjectConnectorLink GetAsDiagObjectConnectorRef() { return null; }

        public bool IsDiagObjectConnector() { return true; }

        public bool IsDiagObjectConnectorRef() { return false; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagObjectConnector(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // The lists go through CloneChild after the base step, in the same order the
            // constructor creates them.
            mDtcConnectorCollection = CloneChild(mDtcConnectorCollection);
            mEnvDataConnectorCollection = CloneChild(mEnvDataConnectorCollection);
            mFunctionDiagCommConnectorCollection = CloneChild(mFunctionDiagCommConnectorCollection);
            mTableRowConnectorCollection = CloneChild(mTableRowConnectorCollection);
        }
    }
}
