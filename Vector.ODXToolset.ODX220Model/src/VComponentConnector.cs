/*
 * Links a component to a base variant and, optionally, to one diagnostic-object connector or
 * connector link chosen through a shared interface. Cloning runs the base step first, then passes
 * the base variant reference and the choice object through CloneChild in that order.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPONENT-CONNECTOR.
    /// </summary>
    public class VComponentConnector : VOdxElement
    {
        protected VBaseVariantLink mBaseVariantRef;
        protected IDiagObjectConnectorDiagObjectConnectorLinkChoice mDiagObjectConnectorDiagObjectConnectorLinkChoice;

        public VComponentConnector(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// There is no Has method for the base variant reference, so a null return is the only sign
        /// that it is unset.
        /// </summary>
        public VBaseVariantLink GetBaseVariantRef() { return mBaseVariantRef; }
        public void SetBaseVariantRef(VBaseVariantLink iBaseVariantRef) { mBaseVariantRef = iBaseVariantRef; }

        public IDiagObjectConnectorDiagObjectConnectorLinkChoice GetDiagObjectConnectorDiagObjectConnectorLinkChoice() { return mDiagObjectConnectorDiagObjectConnectorLinkChoice; }
        public void SetDiagObjectConnectorDiagObjectConnectorLinkChoice(IDiagObjectConnectorDiagObjectConnectorLinkChoice iDiagObjectConnectorDiagObjectConnectorLinkChoice) { mDiagObjectConnectorDiagObjectConnectorLinkChoice = iDiagObjectConnectorDiagObjectConnectorLinkChoice; }
        /// <summary>
        /// True whenever any object is stored, whichever branch of the choice it is.
        /// </summary>
        public bool HasDiagObjectConnectorDiagObjectConnectorLinkChoice() { return mDiagObjectConnectorDiagObjectConnectorLinkChoice != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComponentConnector(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mBaseVariantRef = CloneChild(mBaseVariantRef);
            mDiagObjectConnectorDiagObjectConnectorLinkChoice = CloneChild(mDiagObjectConnectorDiagObjectConnectorLinkChoice);
        }
    }
}
