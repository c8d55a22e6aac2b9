/*
 * Holds the diff between a left and a right matching-parameter collection together with a diff
 * result. The per-item diffs live in a list kept in the inherited property map under
 * "MatchingParameterCollection". The constructor creates that list, and MatchingParameter reads or
 * overwrites it. Visitors receive either the whole diff or a single side, depending on which
 * Accept overload is called.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class MatchingParameterCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> MatchingParameter
        {
            get
            {
                // The result is null when the map is missing, the key has no entry, or the entry
                // is some other IDiffElement than DiffList<OdxElementDiff>.
                IDiffElement lParameter = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("MatchingParameterCollection", out lParameter);
                }
                return lParameter as DiffList<OdxElementDiff>;
            }
            set
            {
                this.mProperties["MatchingParameterCollection"] = value;
            }
        }

        public Vector.ODXToolset.ODX220Model.VMatchingParameterCollection Left
        {
            get { return this.mLeft as Vector.ODXToolset.ODX220Model.VMatchingParameterCollection; }
            set { this.mLeft = (VOdxElement)value; }
        }

        public Vector.ODXToolset.ODX220Model.VMatchingParameterCollection Right
        {
            // Returns null when the stored right element is not a VMatchingParameterCollection.
            get { return this.mRight as Vector.ODXToolset.ODX220Model.VMatchingParameterCollection; }
            set { this.mRight = (VOdxElement)value; }
        }

        public MatchingParameterCollectionDiff(VMatchingParameterCollection left, VMatchingParameterCollection right, DiffResult result) : base(left, right, result)
        {
            // The list is built from the larger count of the present sides: left 2 and right 7
            // gives 7, left 6 with right null gives 6, and no sides gives 0.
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

            mProperties["MatchingParameterCollection"] = new DiffList<OdxElementDiff>(lCollectionCount);
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMatchingParameterCollection(this);
        }
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Only Added hands over the right side; Removed, Unknown and every other result hand
            // over the left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitMatchingParameterCollection(this.Right);
            }
            else
            {
                visitor.VisitMatchingParameterCollection(this.Left);
            }
        }
        #region Constructors
        public MatchingParameterCollectionDiff(VMatchingParameterCollection left, VMatchingParameterCollection right) : this(left, right, DiffResult.Unknown) { }
        private MatchingParameterCollectionDiff() : this(null, null, DiffResult.Unknown) { }
        #endregion
    }
}
