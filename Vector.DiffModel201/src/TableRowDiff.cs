/*
 * Holds the comparison of one table row, with Key, StructureRef, Id and Oid comparisons kept as
 * entries of the inherited mProperties map and the compared VTableRow objects on the inherited
 * left and right fields. Through IRowWrapperDiff it is the row branch of a two-way choice whose
 * other branch is TableRowLinkDiff: IsTableRow answers true and GetAsTableRow returns this, while
 * the row-reference pair answers false and null. The two Accept overloads route a visitor either
 * to this diff or to the compared row chosen by Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class TableRowDiff : QualifiedDiff, IRowWrapperDiff
    {
        public PrimitiveTypeDiff<string> Key
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Key", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Key"] = value;
            }
        }

        /// <summary>
        /// StructureRef is typed as StructureLinkDiff; an entry of any other type stored under this
        /// key reads back as null.
        /// </summary>
        public StructureLinkDiff StructureRef
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("StructureRef", out ch);
                return ch as StructureLinkDiff;
            }
            set
            {
                mProperties["StructureRef"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Id", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Id"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Oid", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Oid"] = value;
            }
        }

        public VTableRow Left
        {
            get
            {
                return mLeft as VTableRow;
            }
            set
            {
                mLeft = value;
            }
        }

        public VTableRow Right
        {
            get
            {
                return mRight as VTableRow;
            }
            set
            {
                mRight = value;
            }
        }


        /// <summary>
        /// Passes both rows and the result to QualifiedDiff; the other constructors reach this one
        /// with DiffResult.Unknown.
        /// </summary>
        public TableRowDiff(VTableRow left, VTableRow right, DiffResult result) 
            : base(left, right, result)
        {

        }

        public TableRowDiff(VTableRow left, VTableRow right) 
            : this(left, right, DiffResult.Unknown)
        {

        }

        private TableRowDiff() 
            : this(null, null, DiffResult.Unknown)
        {

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableRow(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added row is visited through Right, any other result through Left.
            if (Result == DiffResult.Added)
                visitor.VisitTableRow(Right);
            else
                visitor.VisitTableRow(Left);
        }

        /// <summary>
        /// Row-reference queries give false and null, so callers holding an IRowWrapperDiff should
        /// branch on IsTableRow first.
        /// </summary>
        public bool IsTableRowRef ()
        {
            return false;
        }

        public TableRowLinkDiff GetAsTableRowRef ()
        {
            return null;
        }

        public bool IsTableRow ()
        {
            return true;
        }

        public TableRowDiff GetAsTableRow ()
        {
            return this;
        }
    }
}
