/*
 * Short-name reference to a table row, held as a table link and a row link that both start null,
 * and offered through the ICommRelationsSnrefToTablerowChoice interface. Cloning runs the base
 * step first and then replaces the row link and the table link with the results of CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SNREF-TO-TABLEROW.
    /// </summary>
    public class VSnrefToTablerow : VOdxElement, ICommRelationsSnrefToTablerowChoice
    {
        protected VTableRowLink mTableRowSnref;
        protected VTableLink mTableSnref;

        public VSnrefToTablerow(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VTableRowLink GetTableRowSnref() { return mTableRowSnref; }
        public void SetTableRowSnref(VTableRowLink iTableRowSnref) { mTableRowSnref = iTableRowSnref; }

        public VTableLink GetTableSnref() { return mTableSnref; }
        public void SetTableSnref(VTableLink iTableSnref) { mTableSnref = iTableSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSnrefToTablerow(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mTableRowSnref = CloneChild(mTableRowSnref);
            mTableSnref = CloneChild(mTableSnref);
        }
    }
}
