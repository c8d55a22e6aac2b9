/*
 * Connects a read of a diagnostic communication. It links to that communication and to an output
 * parameter, and holds a list of read parameter values. The list is created in the constructor
 * with this connector as its parent, and there is no setter, so callers add to the list instead of
 * replacing it.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element READ-DIAG-COMM-CONNECTOR.
    /// </summary>
    public class VReadDiagCommConnector : VOdxElement
    {
        protected VDiagCommLink mDiagCommLink;
        protected VOutParamIfLink mOutParamIfLink;
        protected VReadParamValueCollection mReadParamValueCollection;

        public VReadDiagCommConnector(VOdxElement iParent)
            : base(iParent)
        {
            // Creating the list here means ReadParamValueCollection does not return null for a
            // newly built connector.
            mReadParamValueCollection = new VReadParamValueCollection(this);
        }

        public VDiagCommLink GetDiagCommLink() { return mDiagCommLink; }
        public void SetDiagCommLink(VDiagCommLink iDiagCommLink) { mDiagCommLink = iDiagCommLink; }

        public VOutParamIfLink GetOutParamIfLink() { return mOutParamIfLink; }
        public void SetOutParamIfLink(VOutParamIfLink iOutParamIfLink) { mOutParamIfLink = iOutParamIfLink; }

        public VReadParamValueCollection ReadParamValueCollection() { return mReadParamValueCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitReadDiagCommConnector(this); }

        /// <summary>
        /// The base step runs first, then both links and the list are reassigned from CloneChild.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCommLink = CloneChild(mDiagCommLink);
            mOutParamIfLink = CloneChild(mOutParamIfLink);
            mReadParamValueCollection = CloneChild(mReadParamValueCollection);
        }
    }
}
