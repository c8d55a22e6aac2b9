/*
 * Models a FUNCTION-DIAG-COMM-CONNECTOR, which ties a diagnostic communication reference to a
 * logical link reference. It derives from the plain VOdxElement, not from VQualified. The two
 * references are set and read independently, and CloneChildren passes each one through CloneChild
 * after the base step.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element FUNCTION-DIAG-COMM-CONNECTOR.
    /// </summary>
    public class VFunctionDiagCommConnector : VOdxElement
    {
        protected VDiagCommLink mDiagCommRef;
        protected VLogicalLinkLink mLogicalLinkRef;

        public VFunctionDiagCommConnector(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDiagCommLink GetDiagCommRef() { return mDiagCommRef; }
        public void SetDiagCommRef(VDiagCommLink iDiagCommRef) { mDiagCommRef = iDiagCommRef; }

        public VLogicalLinkLink GetLogicalLinkRef() { return mLogicalLinkRef; }
        public void SetLogicalLinkRef(VLogicalLinkLink iLogicalLinkRef) { mLogicalLinkRef = iLogicalLinkRef; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionDiagCommConnector(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCommRef = CloneChild(mDiagCommRef);
            mLogicalLinkRef = CloneChild(mLogicalLinkRef);
        }
    }
}
