/*
 * Models a DIAG-VARIABLE as the inline side of IDiagVariableProxy, with VDiagVariableLink as the
 * reference side. It holds a comm-relations choice object, a variable group link, a
 * read-before-write flag and an owned SDG list. Cloning handles the three object-valued members
 * after the base step.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DIAG-VARIABLE.
    /// </summary>
    public class VDiagVariable : VQualified, IDiagVariableProxy
    {
        /// <summary>
        /// The field is typed by an interface, so CloneChild receives whichever choice class was
        /// assigned.
        /// </summary>
        protected ICommRelationsSnrefToTablerowChoice mCommRelationsSnrefToTablerowChoice;
        protected VVariableGroupLink mVariableGroupRef;
        protected bool mIsReadBeforeWrite;
        protected VSdgCollection mSdgCollection;

        public VDiagVariable(VOdxElement iParent)
            : base(iParent)
        {
            // Created with this variable as parent, so SdgCollection is never null on a new
            // instance.
            mSdgCollection = new VSdgCollection(this);
        }

        public ICommRelationsSnrefToTablerowChoice GetCommRelationsSnrefToTablerowChoice() { return mCommRelationsSnrefToTablerowChoice; }
        public void SetCommRelationsSnrefToTablerowChoice(ICommRelationsSnrefToTablerowChoice iCommRelationsSnrefToTablerowChoice) { mCommRelationsSnrefToTablerowChoice = iCommRelationsSnrefToTablerowChoice; }

        public VVariableGroupLink GetVariableGroupRef() { return mVariableGroupRef; }
        public void SetVariableGroupRef(VVariableGroupLink iVariableGroupRef) { mVariableGroupRef = iVariableGroupRef; }

        public bool IsReadBeforeWrite() { return mIsReadBeforeWrite; }
        public void IsReadBeforeWrite(bool iReadBeforeWrite) { mIsReadBeforeWrite = iReadBeforeWrite; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        /// <summary>
        /// Returns the instance itself, while GetAsDiagVariableRef returns null. IsDiagVariable
        /// returning true tells callers which accessor to use.
        /// </summary>
        public VDiagVariable GetAsDiagVariable() { return this; }

        public VDiagVariableLink GetAsDiagVariableRef() { return null; }

        public bool IsDiagVariable() { return true; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagVariable(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // The choice, the group link and the SDG list go through CloneChild; the
            // read-before-write flag is a bool and does not.
            mCommRelationsSnrefToTablerowChoice = CloneChild(mCommRelationsSnrefToTablerowChoice);
            mVariableGroupRef = CloneChild(mVariableGroupRef);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
