/*
 * Holds a table reference and a table-row SNREF as children, both passed through CloneChild when
 * the element is cloned.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ODXLINK-TO-TABLE.
    /// </summary>
    public class VOdxlinkToTable : VOdxElement, IOdxlinkToTableSnrefToTableTableRowLinkChoice
    {
        protected VTableLink mTableRef;
        protected VTableRowLink mTableRowSnref;

        public VOdxlinkToTable(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VTableLink GetTableRef() { return mTableRef; }
        public void SetTableRef(VTableLink iTableRef) { mTableRef = iTableRef; }

        public VTableRowLink GetTableRowSnref() { return mTableRowSnref; }
        public void SetTableRowSnref(VTableRowLink iTableRowSnref) { mTableRowSnref = iTableRowSnref; }

        /// <summary>
        /// Always returns null for this type.
        /// </summary>
        public VTableRowLink GetAsTableRowRef() { return null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOdxlinkToTable(this); }

        internal override void CloneChildren()
        {
            // Base step first; a null field passes through CloneChild as null, so an unset
            // reference stays unset in the copy.
            base.CloneChildren();
            mTableRef = CloneChild(mTableRef);
            mTableRowSnref = CloneChild(mTableRowSnref);
        }
    }
}
