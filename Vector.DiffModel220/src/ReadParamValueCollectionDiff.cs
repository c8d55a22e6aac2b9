/*
 * Pairs a left and a right read-param-value collection with a result code and keeps a list of
 * child diffs under one key in the inherited property map. The constructor sizes and stores that
 * list, ReadParamValue reads it back, and the two Accept overloads hand either this diff or one of
 * the compared collections to a visitor.
 */
using System;
using Vector.ODXToolset.ODX220Model;
namespace Vector.DiffModel220
{
    public class ReadParamValueCollectionDiff : OdxElementDiff, IDiffElement
    {
        
        public DiffList<OdxElementDiff> ReadParamValue
        {
            // Returns null when the property map is null, when the key is absent, or when the
            // stored value is not a DiffList<OdxElementDiff>; the key must match the one the
            // constructor writes.
            get { IDiffElement d = null; if (mProperties != null) { mProperties.TryGetValue("ReadParamValueCollection", out d); } return d as DiffList<OdxElementDiff>; }
            set { mProperties["ReadParamValueCollection"] = value; }
        }
        public new VReadParamValueCollection Left { get { return mLeft as VReadParamValueCollection; } set { mLeft = value; } }
        public new VReadParamValueCollection Right { get { return mRight as VReadParamValueCollection; } set { mRight = value; } }
        
        public ReadParamValueCollectionDiff(VReadParamValueCollection left, VReadParamValueCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The list is sized to the larger side: counts 3 and 5 give 5, a null left with a
            // right of 4 gives 4, and both null leave 0.
            int size = 0;
            if (left != null)
            {
                if (right != null)
                {
                    size = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    size = left.Count();
                }
            }
            else
            {
                if (right != null)
                {
                    size = right.Count();
                }
            }
            mProperties["ReadParamValueCollection"] = new DiffList<OdxElementDiff>(size);
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitReadParamValueCollection(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                // Only an Added result visits the right side; every other result, Unknown
                // included, visits the left.
                visitor.VisitReadParamValueCollection(Right);
            }
            else
            {
                visitor.VisitReadParamValueCollection(Left);
            }
        }
        
        /// <summary>
        /// Result defaults to Unknown when no result is supplied.
        /// </summary>
        public ReadParamValueCollectionDiff(VReadParamValueCollection left, VReadParamValueCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ReadParamValueCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
