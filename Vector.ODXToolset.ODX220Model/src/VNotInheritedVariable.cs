/*
 * Marks one diag variable, referenced by short name, as NOT-INHERITED-VARIABLE. The reference is
 * its only field, null until set and without a presence check. CloneChildren calls the base clone
 * first, then replaces the reference via CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element NOT-INHERITED-VARIABLE.
    /// </summary>
    public class VNotInheritedVariable : VOdxElement
    {
        protected VDiagVariableLink mDiagVariableSnref;

        public VNotInheritedVariable(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDiagVariableLink GetDiagVariableSnref() { return mDiagVariableSnref; }
        public void SetDiagVariableSnref(VDiagVariableLink iDiagVariableSnref) { mDiagVariableSnref = iDiagVariableSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNotInheritedVariable(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagVariableSnref = CloneChild(mDiagVariableSnref);
        }
    }
}
