/*
 * Describes the difference between a left and a right VNotInheritedTableCollection. The base class
 * holds both sides and the DiffResult. This class adds typed Left and Right views and a
 * DiffList<OdxElementDiff> under the mProperties key "NotInheritedTableCollection", whose initial
 * size is the larger of the two collection counts. Accept either passes this node to a diff-model
 * visitor or passes one collection, picked by Result, to an element visitor.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;
    #region Automatically Generated 
    public class NotInheritedTableCollectionDiff
        : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> NotInheritedTable
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("NotInheritedTableCollection", out value);
                }
                // A missing entry and an entry of the wrong type both come back as null.
                return value as DiffList<OdxElementDiff>;
            }

            set
            {
                mProperties["NotInheritedTableCollection"] = value;
            }
        }
        public new VNotInheritedTableCollection Left
        {
            get
            {
                return mLeft as VNotInheritedTableCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public new VNotInheritedTableCollection Right
        {
            get
            {
                return mRight as VNotInheritedTableCollection;
            }
            set
            {
                mRight = value;
            }
        }
        public NotInheritedTableCollectionDiff(VNotInheritedTableCollection left, VNotInheritedTableCollection right, DiffResult result)
            : base(left, right, result)
        {
            int capacity = 0;
            if (left != null)
            {
                if (right != null)
                {
                    // For example, 2 tables on the left and 6 on the right give capacity 6;
                    // Count() is called once per side.
                    capacity = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    capacity = left.Count();
                }
            }
            else if (right != null)
            {
                capacity = right.Count();
            }
            this.mProperties["NotInheritedTableCollection"] = new DiffList<OdxElementDiff>(capacity);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedTableCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added picks Right and any other value picks Left, e.g. the Unknown set by the
            // two-argument constructor visits Left.
            if (Result == DiffResult.Added)
                visitor.VisitNotInheritedTableCollection(Right);
            else
                visitor.VisitNotInheritedTableCollection(Left);
        }
        public NotInheritedTableCollectionDiff(VNotInheritedTableCollection left, VNotInheritedTableCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Capacity falls through to 0 because both sides are null.
        /// </summary>
        private NotInheritedTableCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
    #endregion
}
