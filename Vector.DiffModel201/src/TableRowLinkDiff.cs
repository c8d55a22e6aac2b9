/*
 * Compares a reference to a table row and plays the reference branch of two choice interfaces at
 * once: IRowWrapperDiff, shared with TableRowDiff, and ITableRefTableRowRefChoiceDiff, shared with
 * TableLinkDiff. The Link comparison and the referenced TableRowDiff are stored as entries in the
 * inherited mProperties map. IsTableRowRef is its only query that answers true and
 * GetAsTableRowRef its only accessor returning this; the table and table-row queries give false
 * and null.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class TableRowLinkDiff : OdxElementDiff, IRowWrapperDiff, ITableRefTableRowRefChoiceDiff
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Link", out ch);
                return ch as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }

        /// <summary>
        /// Holds the TableRowDiff reached through the link, stored under the key TableRow; null
        /// when no entry exists or the map itself is null.
        /// </summary>
        public TableRowDiff TableRow
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("TableRow", out ch);
                return ch as TableRowDiff;
            }
            set
            {
                mProperties["TableRow"] = value;
            }
        }

        public VTableRowLink Left
        {
            get
            {
                return mLeft as VTableRowLink;
            }
            set
            {
                mLeft = value;
            }
        }

        public VTableRowLink Right
        {
            get
            {
                return mRight as VTableRowLink;
            }
            set
            {
                mRight = value;
            }
        }


        public TableRowLinkDiff(VTableRowLink left, VTableRowLink right, DiffResult result) 
            : base(left, right, result)
        {

        }

        public TableRowLinkDiff(VTableRowLink left, VTableRowLink right) 
            : this(left, right, DiffResult.Unknown)
        {

        }

        /// <summary>
        /// Builds an instance with no compared objects and DiffResult.Unknown; being private, it is
        /// reachable only from inside the class or through reflection.
        /// </summary>
        private TableRowLinkDiff() 
            : this(null, null, DiffResult.Unknown)
        {

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableRowLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
                visitor.VisitTableRowLink(Right);
            else
                visitor.VisitTableRowLink(Left);
        }

        public bool IsTableRowRef ()
        {
            return true;
        }

        public TableRowLinkDiff GetAsTableRowRef ()
        {
            return this;
        }

        public bool IsTableRow ()
        {
            return false;
        }

        public TableRowDiff GetAsTableRow ()
        {
            return null;
        }

        public bool IsTableRef ()
        {
            return false;
        }

        public TableLinkDiff GetAsTableRef ()
        {
            return null;
        }
    }
}
