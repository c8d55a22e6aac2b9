/*
 * A reference to a table row that may also carry the resolved VTableRow. As an IRowWrapper it is
 * the reference side: IsTableRow answers false and GetAsTableRowRef hands out the link itself.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a TABLE-ROW, held as an ODXLINK or SNREF.
    /// </summary>
    public class VTableRowLink : VOdxElement, IOdxlinkToTableSnrefToTableTableRowLinkChoice, IRowWrapper
    {
        /// <summary>
        /// The resolved target row; it stays null until SetTableRow is called, and HasTableRow
        /// reports whether it is set.
        /// </summary>
        protected VTableRow mTableRow;

        public VTableRowLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VTableRow GetTableRow() { return mTableRow; }
        public void SetTableRow(VTableRow iTableRow) { mTableRow = iTableRow; }
        public bool HasTableRow() { return mTableRow != null; }

        public VTableRowLink GetAsTableRowRef() { return this; }

        /// <summary>
        /// Returns null even when a resolved row is held; GetTableRow gives that row.
        /// </summary>
        public VTableRow GetAsTableRow() { return null; }

        public bool IsTableRow() { return false; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableRowLink(this); }
    }
}
