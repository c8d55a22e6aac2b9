/*
 * Holds one TABLE-DIAG-COMM-CONNECTOR: an owned link to a diagnostic communication, plus a free
 * semantic string. Accept sends the element to the visitor's matching method. Cloning first lets
 * the base class clone its own children and then clones the link.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element TABLE-DIAG-COMM-CONNECTOR.
    /// </summary>
    public class VTableDiagCommConnector : VOdxElement
    {
        protected VDiagCommLink mDiagCommLink;
        protected string mSemantic;

        public VTableDiagCommConnector(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDiagCommLink GetDiagCommLink() { return mDiagCommLink; }
        public void SetDiagCommLink(VDiagCommLink iDiagCommLink) { mDiagCommLink = iDiagCommLink; }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableDiagCommConnector(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // The link is an owned child, so the copy receives the instance returned by CloneChild
            // rather than the source's link.
            mDiagCommLink = CloneChild(mDiagCommLink);
        }
    }
}
