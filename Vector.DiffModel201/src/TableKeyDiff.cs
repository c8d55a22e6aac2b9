/*
 * Records how one table key compares between a left and a right element, keeping child comparisons
 * as entries of the inherited mProperties map under fixed string keys. Typed properties read and
 * write that map and cast the inherited mLeft and mRight to VTableKey. The two Accept overloads
 * let a visitor walk either the diff tree itself or the compared element picked by Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class TableKeyDiff : PositionableParamDiff
    {
        public ITableRefTableRowRefChoiceDiff TableRefTableRowRefChoice
        {
            get
            {
                // ch stays null when mProperties is null or the key is absent, and the as cast
                // turns a stored value of another type into null, so callers must handle a null
                // result.
                IDiffElement ch = null;
                mProperties?.TryGetValue("TableRefTableRowRefChoice", out ch);
                return ch as ITableRefTableRowRefChoiceDiff;
            }
            set
            {
                // Can hold a TableLinkDiff or a TableRowLinkDiff, since both implement this
                // interface; assigning replaces any entry already stored under the key.
                mProperties["TableRefTableRowRefChoice"] = value;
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

        public VTableKey Left
        {
            get
            {
                return mLeft as VTableKey;
            }
            set
            {
                mLeft = value;
            }
        }

        public VTableKey Right
        {
            get
            {
                return mRight as VTableKey;
            }
            set
            {
                mRight = value;
            }
        }


        public TableKeyDiff(VTableKey left, VTableKey right, DiffResult result) 
            : base(left, right, result)
        {

        }

        public TableKeyDiff(VTableKey left, VTableKey right) 
            : this(left, right, DiffResult.Unknown)
        {

        }

        private TableKeyDiff() 
            : this(null, null, DiffResult.Unknown)
        {

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableKey(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
                visitor.VisitTableKey(Right);
            else
                visitor.VisitTableKey(Left);
        }
    }
}
