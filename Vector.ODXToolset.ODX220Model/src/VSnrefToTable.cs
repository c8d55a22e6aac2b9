/*
 * Short-name reference to a table and a row in it, held as two link objects that start null. Its
 * GetAsTableRowRef, required by the choice interface, returns null whatever the row link holds.
 * Cloning runs the base step first and then passes the row link and the table link, in that order,
 * through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SNREF-TO-TABLE.
    /// </summary>
    public class VSnrefToTable : VOdxElement, IOdxlinkToTableSnrefToTableTableRowLinkChoice
    {
        protected VTableRowLink mTableRowSnref;
        protected VTableLink mTableSnref;

        public VSnrefToTable(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VTableRowLink GetTableRowSnref() { return mTableRowSnref; }
        public void SetTableRowSnref(VTableRowLink iTableRowSnref) { mTableRowSnref = iTableRowSnref; }

        public VTableLink GetTableSnref() { return mTableSnref; }
        public void SetTableSnref(VTableLink iTableSnref) { mTableSnref = iTableSnref; }

        public VTableRowLink GetAsTableRowRef() { return null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSnrefToTable(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mTableRowSnref = CloneChild(mTableRowSnref);
            mTableSnref = CloneChild(mTableSnref);
        }
    }
}
