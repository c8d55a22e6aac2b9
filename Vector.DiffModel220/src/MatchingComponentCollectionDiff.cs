/*
 * Pairs a left and a right matching-component collection with a diff result, and keeps the
 * per-item diffs in a list stored in the inherited property map under the key
 * "MatchingComponentCollection". The constructor creates that list from the sizes of both sides.
 * MatchingComponent reads or replaces that same entry. The two Accept overloads pass either this
 * diff object or one of its sides to a visitor.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class MatchingComponentCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> MatchingComponent
        {
            get
            {
                // This stays null, and so does the result, when the map is null, the key is
                // absent, or the stored entry is not a DiffList<OdxElementDiff>.
                IDiffElement lComponent = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("MatchingComponentCollection", out lComponent);
                }
                return lComponent as DiffList<OdxElementDiff>;
            }
            set
            {
                this.mProperties["MatchingComponentCollection"] = value;
            }
        }

        public Vector.ODXToolset.ODX220Model.VMatchingComponentCollection Left
        {
            // The "as" cast yields null if the stored left element is of a different type.
            get { return this.mLeft as Vector.ODXToolset.ODX220Model.VMatchingComponentCollection; }
            set { this.mLeft = (VOdxElement)value; }
        }

        public Vector.ODXToolset.ODX220Model.VMatchingComponentCollection Right
        {
            get { return this.mRight as Vector.ODXToolset.ODX220Model.VMatchingComponentCollection; }
            set { this.mRight = (VOdxElement)value; }
        }

        public MatchingComponentCollectionDiff(VMatchingComponentCollection left, VMatchingComponentCollection right, DiffResult result) : base(left, right, result)
        {
            // The count is taken from the larger side, or from the only side present: left 3 and
            // right 5 gives 5, only right with 4 gives 4, and both null gives 0.
            int lCollectionCount = 0;
            if (left != null)
            {
                if (right != null)
                {
                    lCollectionCount = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    lCollectionCount = left.Count();
                }
            }
            else if (right != null)
            {
                lCollectionCount = right.Count();
            }

            mProperties["MatchingComponentCollection"] = new DiffList<OdxElementDiff>(lCollectionCount);
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMatchingComponentCollection(this);
        }
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // An Added result visits the right collection; every other result, Unknown included,
            // visits the left one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitMatchingComponentCollection(this.Right);
            }
            else
            {
                visitor.VisitMatchingComponentCollection(this.Left);
            }
        }
        #region Constructors
        public MatchingComponentCollectionDiff(VMatchingComponentCollection left, VMatchingComponentCollection right) : this(left, right, DiffResult.Unknown) { }
        private MatchingComponentCollectionDiff() : this(null, null, DiffResult.Unknown) { }
        #endregion
    }
}
