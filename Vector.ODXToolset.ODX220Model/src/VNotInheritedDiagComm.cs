/*
 * Marks one diag-comm, referenced by short name, as NOT-INHERITED-DIAG-COMM. The reference is its
 * only field and stays null until SetDiagCommSnref is called. Cloning runs the base clone, then
 * passes the reference through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element NOT-INHERITED-DIAG-COMM.
    /// </summary>
    public class VNotInheritedDiagComm : VOdxElement
    {
        protected VDiagCommLink mDiagCommSnref;

        public VNotInheritedDiagComm(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDiagCommLink GetDiagCommSnref() { return mDiagCommSnref; }
        public void SetDiagCommSnref(VDiagCommLink iDiagCommSnref) { mDiagCommSnref = iDiagCommSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNotInheritedDiagComm(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCommSnref = CloneChild(mDiagCommSnref);
        }
    }
}
