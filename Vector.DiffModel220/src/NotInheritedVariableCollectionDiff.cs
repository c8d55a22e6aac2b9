/*
 * Records how two VNotInheritedVariableCollection values compare. The constructor sizes a fresh
 * DiffList<OdxElementDiff> from whichever collections are non-null and stores it in mProperties
 * under "NotInheritedVariableCollection", where the NotInheritedVariable property later finds it.
 * Left and Right narrow the base fields to this collection type, and Result decides which of them
 * an element visitor receives.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;
    #region Automatically Generated 
    public class NotInheritedVariableCollectionDiff
        : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Reads and writes the same mProperties entry the constructor created; the getter yields
        /// null instead of throwing if that entry is gone or has another type.
        /// </summary>
        public DiffList<OdxElementDiff> NotInheritedVariable
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("NotInheritedVariableCollection", out value);
                }
                return value as DiffList<OdxElementDiff>;
            }

            set
            {
                mProperties["NotInheritedVariableCollection"] = value;
            }
        }
        public new VNotInheritedVariableCollection Left
        {
            get
            {
                return mLeft as VNotInheritedVariableCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public new VNotInheritedVariableCollection Right
        {
            get
            {
                return mRight as VNotInheritedVariableCollection;
            }
            set
            {
                mRight = value;
            }
        }
        /// <summary>
        /// Each null argument counts as zero elements, so a null on both sides gives capacity 0.
        /// </summary>
        public NotInheritedVariableCollectionDiff(VNotInheritedVariableCollection left, VNotInheritedVariableCollection right, DiffResult result)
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
                    capacity = left.Count();
                }
            }
            else if (right != null)
            {
                capacity = right.Count();
            }
            // The key matches the one the NotInheritedVariable property reads.
            this.mProperties["NotInheritedVariableCollection"] = new DiffList<OdxElementDiff>(capacity);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedVariableCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // For Added results Right is visited; otherwise Left is, so a diff built with only a
            // right collection and a non-Added result passes null.
            if (Result == DiffResult.Added)
                visitor.VisitNotInheritedVariableCollection(Right);
            else
                visitor.VisitNotInheritedVariableCollection(Left);
        }
        public NotInheritedVariableCollectionDiff(VNotInheritedVariableCollection left, VNotInheritedVariableCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        private NotInheritedVariableCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
    #endregion
}
