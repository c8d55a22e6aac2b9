/*
 * Compares a left and a right state collection and keeps the child element diffs in a list stored
 * under the "StateCollection" key of the inherited property map. The constructor creates that list
 * from the element counts of both sides. One Accept method passes the whole diff to a diff
 * visitor. The other passes one side to an element visitor.
 */
using Vector.ODXToolset.ODX220Model;
namespace Vector.DiffModel220
{
    public class StateCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> State
        {
            get
            {
                // Stays null, so the getter returns null, if the map is absent or holds no
                // DiffList under the key.
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("StateCollection", out value);
                }
                return (value as DiffList<OdxElementDiff>);
            }
            set
            {
                mProperties["StateCollection"] = value;
            }
        }
        public VStateCollection Left
        {
            get
            {
                return mLeft as VStateCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public VStateCollection Right
        {
            get
            {
                return mRight as VStateCollection;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructors

        public StateCollectionDiff(VStateCollection left, VStateCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            // Left 4 with right 2 gives 4; only right with 6 gives 6; neither side gives 0.
            if (left != null)
            {
                count = right != null ? System.Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }

            mProperties["StateCollection"] = new DiffList<OdxElementDiff>(count);
        }


        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStateCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Result decides the side visited: Added uses Right, all other results use Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitStateCollection(this.Right);
            }
            else
            {
                visitor.VisitStateCollection(this.Left);
            }
        }

        public StateCollectionDiff(VStateCollection left, VStateCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides null and result Unknown, giving an empty child list.
        /// </summary>
        private StateCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        #endregion Constructors
    }
}
