/*
 * Compares two row-wrapper collections and keeps the item-level diffs in a DiffList stored under
 * the "RowWrapperCollection" key of the inherited property map. Its elements are typed as
 * IDiffElement rather than OdxElementDiff, so entries are not limited to element diffs. The
 * constructor sizes the list from the larger side, RowWrapper exposes it, and the Accept overloads
 * dispatch either the diff or a source collection.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class RowWrapperCollectionDiff : OdxElementDiff, IDiffElement
    {
        #region P R O P E R T I E S
        public DiffList<IDiffElement> RowWrapper
        {
            get
            {
                IDiffElement outValue = null;
                if (mProperties != null) { mProperties.TryGetValue("RowWrapperCollection", out outValue); }

                // Because C# generic classes are invariant, a DiffList<OdxElementDiff> stored
                // under this key would read back as null here.
                return (outValue as DiffList<IDiffElement>); 
            }
            set { mProperties["RowWrapperCollection"] = value; }
        }

        public VRowWrapperCollection Left { get { return mLeft as VRowWrapperCollection; } set { mLeft = value; } }
        public VRowWrapperCollection Right { get { return mRight as VRowWrapperCollection; } set { mRight = value; } }
        #endregion

        #region OdxElementDiff
        public RowWrapperCollectionDiff(VRowWrapperCollection left, VRowWrapperCollection right, DiffResult result)

            : base(left, right, result)
        {
            int myCount = 0;

            if (left != null)
            {
                if (right != null)
                {
                    myCount = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    // When only the left side exists, its count alone sizes the list.
                    myCount = left.Count();
                }
            }
            else if (right != null)
            {
                // When only the right side exists, its count is used; if both sides are null,
                // myCount stays 0.
                myCount = right.Count();
            }

            mProperties["RowWrapperCollection"] = new DiffList<IDiffElement>(myCount);
        }

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitRowWrapperCollection(this); }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff has only a right side, so the visitor gets Right; all other results
            // get Left.
            if (Result == DiffResult.Added) {  visitor.VisitRowWrapperCollection(Right); }
            else { visitor.VisitRowWrapperCollection(Left); }
        }


        public RowWrapperCollectionDiff(VRowWrapperCollection left, VRowWrapperCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides are null here, so the list starts with count 0 and Result is Unknown.
        /// </summary>
        private RowWrapperCollectionDiff()
        :this(null, null, DiffResult.Unknown)
        {
        }

        #endregion
    }
}
