/*
 * Model node for a WRITE-DIAG-COMM-CONNECTOR element: an optional diag-comm link, an optional
 * input-parameter link and a list of write-param values. The list is created in the constructor
 * with this node as its parent, so a new connector can take values without a null check. The two
 * links start as null until set. CloneChildren swaps all three references for copies when the node
 * is cloned.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element WRITE-DIAG-COMM-CONNECTOR.
    /// </summary>
    public class VWriteDiagCommConnector : VOdxElement
    {
        protected VDiagCommLink mDiagCommLink;
        protected VInParamIfLink mInParamIfLink;
        protected VWriteParamValueCollection mWriteParamValueCollection;

        public VWriteDiagCommConnector(VOdxElement iParent)
            : base(iParent)
        {
            mWriteParamValueCollection = new VWriteParamValueCollection(this);
        }

        public VDiagCommLink GetDiagCommLink() { return mDiagCommLink; }
        public void SetDiagCommLink(VDiagCommLink iDiagCommLink) { mDiagCommLink = iDiagCommLink; }

        public VInParamIfLink GetInParamIfLink() { return mInParamIfLink; }
        public void SetInParamIfLink(VInParamIfLink iInParamIfLink) { mInParamIfLink = iInParamIfLink; }

        public VWriteParamValueCollection WriteParamValueCollection() { return mWriteParamValueCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitWriteDiagCommConnector(this); }

        /// <summary>
        /// Replaces each child reference with the result of CloneChild, so the clone does not keep
        /// the source's links or list; the base class handles its own children first.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCommLink = CloneChild(mDiagCommLink);
            mInParamIfLink = CloneChild(mInParamIfLink);
            mWriteParamValueCollection = CloneChild(mWriteParamValueCollection);
        }
    }
}
