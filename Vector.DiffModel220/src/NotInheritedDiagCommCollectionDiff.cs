/*
 * Models how two VNotInheritedDiagCommCollection instances differ. Both sides and a DiffResult are
 * stored through the base class, and a DiffList<OdxElementDiff> for per-element diffs is created
 * under the mProperties key "NotInheritedDiagCommCollection". Visitors of the diff model receive
 * this node, while element visitors receive one of the two collections, chosen by Result.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;
    #region Automatically Generated 
    public class NotInheritedDiagCommCollectionDiff
        : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> NotInheritedDiagComm
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    // TryGetValue leaves value null when the key is absent, so the property reads
                    // null rather than throwing.
                    mProperties.TryGetValue("NotInheritedDiagCommCollection", out value);
                }
                return value as DiffList<OdxElementDiff>;
            }

            set
            {
                mProperties["NotInheritedDiagCommCollection"] = value;
            }
        }
        public new VNotInheritedDiagCommCollection Left
        {
            get
            {
                // Returns null when mLeft holds another type.
                return mLeft as VNotInheritedDiagCommCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public new VNotInheritedDiagCommCollection Right
        {
            get
            {
                return mRight as VNotInheritedDiagCommCollection;
            }
            set
            {
                mRight = value;
            }
        }
        public NotInheritedDiagCommCollectionDiff(VNotInheritedDiagCommCollection left, VNotInheritedDiagCommCollection right, DiffResult result)
            : base(left, right, result)
        {
            int capacity = 0;
            if (left != null)
            {
                if (right != null)
                {
                    capacity = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    // When only one side is present its count is used, e.g. a left collection of 5
                    // with no right gives 5; with neither side the capacity stays 0.
                    capacity = left.Count();
                }
            }
            else if (right != null)
            {
                capacity = right.Count();
            }
            this.mProperties["NotInheritedDiagCommCollection"] = new DiffList<OdxElementDiff>(capacity);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedDiagCommCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff has its element read from Right; any other result, Unknown included,
            // reads Left.
            if (Result == DiffResult.Added)
                visitor.VisitNotInheritedDiagCommCollection(Right);
            else
                visitor.VisitNotInheritedDiagCommCollection(Left);
        }
        /// <summary>
        /// Leaves Result as DiffResult.Unknown; the list is still sized from both collections.
        /// </summary>
        public NotInheritedDiagCommCollectionDiff(VNotInheritedDiagCommCollection left, VNotInheritedDiagCommCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        private NotInheritedDiagCommCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
    #endregion
}
