/*
 * Holds the diff of two neg output param collections. It stores a DiffList of item diffs in the
 * inherited mProperties dictionary under "NegOutputParamCollection", created by the constructor
 * and read or replaced through NegOutputParam. The diff-model visitor receives this object; the
 * element visitor receives Right on Added and Left otherwise.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two neg output param collections; the item diffs are kept under the key
    /// "NegOutputParamCollection".
    /// </summary>
    public class NegOutputParamCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> NegOutputParam
        {
            get
            {
                // Returns null if mProperties is null, if the key is absent, or if the entry is
                // not a DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("NegOutputParamCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["NegOutputParamCollection"] = value; }
        }

        public new VNegOutputParamCollection Left
        {
            get { return mLeft as VNegOutputParamCollection; }
            set { mLeft = value; }
        }

        public new VNegOutputParamCollection Right
        {
            get { return mRight as VNegOutputParamCollection; }
            set { mRight = value; }
        }

        public NegOutputParamCollectionDiff(VNegOutputParamCollection left, VNegOutputParamCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The size comes from the larger collection when both are given, else from the one
            // present. Example: left 2, right 6 gives 6; left null, right 3 gives 3; both null
            // gives 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["NegOutputParamCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public NegOutputParamCollectionDiff(VNegOutputParamCollection left, VNegOutputParamCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Delegates with null sides, which still leaves an empty list stored under the key.
        /// </summary>
        private NegOutputParamCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNegOutputParamCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitNegOutputParamCollection(Right);
            }
            else
            {
                visitor.VisitNegOutputParamCollection(Left);
            }
        }
    }
}
