/*
 * Compares a table reference between two elements and acts as the table branch of the choice
 * interface that TableKeyDiff stores under TableRefTableRowRefChoice. Link and Table children live
 * in the inherited mProperties map. The four choice methods answer as a table reference:
 * IsTableRef is true and GetAsTableRef returns this instance, while the row-reference pair reports
 * false and null.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class TableLinkDiff : OdxElementDiff, ITableRefTableRowRefChoiceDiff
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

        public TableDiff Table
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Table", out ch);
                return ch as TableDiff;
            }
            set
            {
                mProperties["Table"] = value;
            }
        }

        public VTableLink Left
        {
            get
            {
                return mLeft as VTableLink;
            }
            set
            {
                mLeft = value;
            }
        }

        public VTableLink Right
        {
            get
            {
                return mRight as VTableLink;
            }
            set
            {
                mRight = value;
            }
        }


        public TableLinkDiff(VTableLink left, VTableLink right, DiffResult result) 
            : base(left, right, result)
        {

        }

        public TableLinkDiff(VTableLink left, VTableLink right) 
            : this(left, right, DiffResult.Unknown)
        {

        }

        private TableLinkDiff() 
            : this(null, null, DiffResult.Unknown)
        {

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Visits Right only for DiffResult.Added; Left is passed for every other result.
            if (Result == DiffResult.Added)
                visitor.VisitTableLink(Right);
            else
                visitor.VisitTableLink(Left);
        }

        /// <summary>
        /// Callers of the choice interface should test IsTableRef or IsTableRowRef before calling
        /// the matching GetAs method, because the branch not taken returns null.
        /// </summary>
        public bool IsTableRef ()
        {
            return true;
        }

        public TableLinkDiff GetAsTableRef ()
        {
            return this;
        }

        public bool IsTableRowRef ()
        {
            return false;
        }

        /// <summary>
        /// Always null here, since this class is never the row-reference branch.
        /// </summary>
        public TableRowLinkDiff GetAsTableRowRef ()
        {
            return null;
        }
    }
}
