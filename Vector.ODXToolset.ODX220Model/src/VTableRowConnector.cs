/*
 * Connects to one row of a table through two owned links: a reference to the table and a
 * short-name reference to a row in it. Both start null and are set by their setters. They are
 * cloned one after the other once the base class has cloned its own children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element TABLE-ROW-CONNECTOR.
    /// </summary>
    public class VTableRowConnector : VQualified
    {
        protected VTableLink mTableRef;
        /// <summary>
        /// Typed as the same VTableRowLink used for row references elsewhere; here it holds the
        /// row's short-name reference.
        /// </summary>
        protected VTableRowLink mTableRowSnref;

        public VTableRowConnector(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VTableLink GetTableRef() { return mTableRef; }
        public void SetTableRef(VTableLink iTableRef) { mTableRef = iTableRef; }

        public VTableRowLink GetTableRowSnref() { return mTableRowSnref; }
        public void SetTableRowSnref(VTableRowLink iTableRowSnref) { mTableRowSnref = iTableRowSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableRowConnector(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mTableRef = CloneChild(mTableRef);
            mTableRowSnref = CloneChild(mTableRowSnref);
        }
    }
}
