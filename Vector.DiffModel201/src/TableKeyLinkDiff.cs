/*
 * Compares a reference to a table key across the left and right elements, storing the link
 * comparison and the table-key comparison as entries in the inherited mProperties map.
 * TableStructDiff reaches a TableKeyDiff through this class's TableKey entry. Left and Right are
 * VTableKeyLink views of the inherited fields, and Accept forwards either the diff or one compared
 * element to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class TableKeyLinkDiff : OdxElementDiff
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement ch = null;
                // The key string must match the one used in the setter below; a different
                // spelling, a null map or a value that is not an ILinkDiff all make the getter
                // return null.
                mProperties?.TryGetValue("Link", out ch);
                return ch as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }

        public TableKeyDiff TableKey
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("TableKey", out ch);
                return ch as TableKeyDiff;
            }
            set
            {
                mProperties["TableKey"] = value;
            }
        }

        public VTableKeyLink Left
        {
            get
            {
                return mLeft as VTableKeyLink;
            }
            set
            {
                mLeft = value;
            }
        }

        public VTableKeyLink Right
        {
            get
            {
                return mRight as VTableKeyLink;
            }
            set
            {
                mRight = value;
            }
        }


        public TableKeyLinkDiff(VTableKeyLink left, VTableKeyLink right, DiffResult result) 
            : base(left, right, result)
        {

        }

        public TableKeyLinkDiff(VTableKeyLink left, VTableKeyLink right) 
            : this(left, right, DiffResult.Unknown)
        {

        }

        private TableKeyLinkDiff() 
            : this(null, null, DiffResult.Unknown)
        {

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableKeyLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
                visitor.VisitTableKeyLink(Right);
            else
                visitor.VisitTableKeyLink(Left);
        }
    }
}
