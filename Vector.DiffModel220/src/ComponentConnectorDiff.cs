/*
 * Captures how two VComponentConnector elements differ and holds three child diffs in mProperties:
 * a collection of ECU variant link diffs, a base variant link diff and a diff typed by the
 * diag-object-connector choice interface. Each getter looks up its key only when the dictionary
 * exists and casts with as, so absent or mistyped entries come back as null. The two Accept
 * overloads hand either this diff or, depending on Result, one model element to a visitor.
 */
namespace Vector.DiffModel220
{
    public class ComponentConnectorDiff : OdxElementDiff
    {
        public EcuVariantLinkCollectionDiff EcuVariantLinkCollection
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuVariantLinkCollection", out value);
                }
                return value as EcuVariantLinkCollectionDiff;
            }
            set { mProperties["EcuVariantLinkCollection"] = value; }
        }
        
        /// <summary>
        /// The property name and its key are both "BaseVariantRef", while the stored value is a
        /// BaseVariantLinkDiff, and the setter and getter share that key.
        /// </summary>
        public BaseVariantLinkDiff BaseVariantRef
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BaseVariantRef", out value);
                }
                return value as BaseVariantLinkDiff;
            }
            set { mProperties["BaseVariantRef"] = value; }
        }
        
        /// <summary>
        /// The property is typed as an interface, so the stored entry may be any diff class that
        /// implements it, and the cast checks only the interface.
        /// </summary>
        public IDiagObjectConnectorDiagObjectConnectorLinkChoiceDiff DiagObjectConnectorDiagObjectConnectorLinkChoice
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DiagObjectConnectorDiagObjectConnectorLinkChoice", out value);
                }
                return value as IDiagObjectConnectorDiagObjectConnectorLinkChoiceDiff;
            }
            set { mProperties["DiagObjectConnectorDiagObjectConnectorLinkChoice"] = value; }
        }
        
        public new ODXToolset.ODX220Model.VComponentConnector Left
        {
            get { return mLeft as ODXToolset.ODX220Model.VComponentConnector; }
            set { mLeft = value; }
        }
        
        /// <summary>
        /// Typed view of mRight, which reads back as null when the stored object is not a
        /// VComponentConnector.
        /// </summary>
        public new ODXToolset.ODX220Model.VComponentConnector Right
        {
            get { return mRight as ODXToolset.ODX220Model.VComponentConnector; }
            set { mRight = value; }
        }

        public ComponentConnectorDiff(ODXToolset.ODX220Model.VComponentConnector left, ODXToolset.ODX220Model.VComponentConnector right, DiffResult result) : base(left, right, result)
        {
        }
        
        public ComponentConnectorDiff(ODXToolset.ODX220Model.VComponentConnector left, ODXToolset.ODX220Model.VComponentConnector right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        private ComponentConnectorDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComponentConnector(this);
        }
        
        /// <summary>
        /// Added sends Right to VisitComponentConnector; any other result sends Left.
        /// </summary>
        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if(Result == DiffResult.Added)
            {
                visitor.VisitComponentConnector(Right);
            }
            else
            {
                visitor.VisitComponentConnector(Left);
            }
        }
    }
}
