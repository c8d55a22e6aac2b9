/*
 * The reference side of IDiagVariableProxy. It may hold the VDiagVariable it points to, reports
 * false from IsDiagVariable, and returns itself as the reference.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a DIAG-VARIABLE, held as an ODXLINK or SNREF.
    /// </summary>
    public class VDiagVariableLink : VOdxElement, IDiagVariableProxy
    {
        protected VDiagVariable mDiagVariable;

        public VDiagVariableLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDiagVariable GetDiagVariable() { return mDiagVariable; }
        public void SetDiagVariable(VDiagVariable iDiagVariable) { mDiagVariable = iDiagVariable; }
        public bool HasDiagVariable() { return mDiagVariable != null; }

        /// <summary>
        /// Returns null even when a target is set. Read the target through GetDiagVariable after
        /// checking HasDiagVariable.
        /// </summary>
        public VDiagVariable GetAsDiagVariable() { return null; }

        public VDiagVariableLink GetAsDiagVariableRef() { return this; }

        public bool IsDiagVariable() { return false; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagVariableLink(this); }
    }
}
