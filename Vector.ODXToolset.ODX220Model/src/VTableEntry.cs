namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// A parameter whose value comes from a referenced table row.
    /// </summary>
    public class VTableEntry : VPositionableParam
    {
        /// <summary>
        /// Part of a table row that a table entry addresses.
        /// </summary>
        public enum VRowFragment
        {
            RF_Key,
            RF_Struct,
            RF_KeyAndStruct,
            endRowFragment
        }

        protected VTableRowLink mTableRowRef;
        protected VRowFragment mTarget;

        public VTableEntry(VOdxElement iParent)
            : base(iParent)
        {
            mTarget = VRowFragment.endRowFragment;
        }

        public VTableRowLink GetTableRowRef() { return mTableRowRef; }
        public void SetTableRowRef(VTableRowLink iTableRowRef) { mTableRowRef = iTableRowRef; }

        public VRowFragment GetTarget() { return mTarget; }
        public void SetTarget(VRowFragment iTarget) { mTarget = iTarget; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableEntry(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mTableRowRef = CloneChild(mTableRowRef);
        }
    }
}
