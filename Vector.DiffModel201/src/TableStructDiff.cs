/*
 * Compares one table-structure parameter, keeping the comparison of its table key reference under
 * the TableKeyRef entry of the inherited mProperties map. That entry leads to a TableKeyLinkDiff,
 * which in turn can lead to a TableKeyDiff. Left and Right cast the inherited fields to
 * VTableStruct, and Accept hands a visitor either this diff or the compared element selected by
 * Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class TableStructDiff : PositionableParamDiff
    {
        public TableKeyLinkDiff TableKeyRef
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("TableKeyRef", out ch);
                return ch as TableKeyLinkDiff;
            }
            set
            {
                mProperties["TableKeyRef"] = value;
            }
        }

        public VTableStruct Left
        {
            get
            {
                // Returns null when the stored left object is missing or is not a VTableStruct.
                return mLeft as VTableStruct;
            }
            set
            {
                mLeft = value;
            }
        }

        public VTableStruct Right
        {
            get
            {
                return mRight as VTableStruct;
            }
            set
            {
                mRight = value;
            }
        }


        public TableStructDiff(VTableStruct left, VTableStruct right, DiffResult result) 
            : base(left, right, result)
        {

        }

        public TableStructDiff(VTableStruct left, VTableStruct right) 
            : this(left, right, DiffResult.Unknown)
        {

        }

        private TableStructDiff() 
            : this(null, null, DiffResult.Unknown)
        {

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableStruct(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
                visitor.VisitTableStruct(Right);
            else
                visitor.VisitTableStruct(Left);
        }
    }
}
