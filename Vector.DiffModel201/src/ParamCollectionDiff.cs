/*
 * Compares two param collections and keeps the item diffs as one DiffList in the base property
 * map. The constructor creates the list from the item counts of both sides. The Param property
 * reads or replaces that entry. Accept passes a visitor this diff, or the right collection for
 * added results and the left one for all others.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two param collections; the item diffs are kept under the key "ParamCollection".
    /// </summary>
    public class ParamCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> Param
        {
            get
            {
                // Left null when the map or key is absent. The as cast also gives null for an
                // entry of the wrong type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ParamCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["ParamCollection"] = value; }
        }

        public new VParamCollection Left
        {
            get { return mLeft as VParamCollection; }
            set { mLeft = value; }
        }

        public new VParamCollection Right
        {
            get { return mRight as VParamCollection; }
            set { mRight = value; }
        }

        public ParamCollectionDiff(VParamCollection left, VParamCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Example: 7 left and 3 right items give max 7. A null left with 3 right items gives
            // 3. Two null sides give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // The base constructor must already have created mProperties, since the indexer write
            // needs it.
            mProperties["ParamCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public ParamCollectionDiff(VParamCollection left, VParamCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ParamCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitParamCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added means Right is visited. Everything else, Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitParamCollection(Right);
            }
            else
            {
                visitor.VisitParamCollection(Left);
            }
        }
    }
}
