/*
 * Represents the difference between two request collections, storing both sides, a result code,
 * and a list of child diffs in the inherited property map. The constructor sizes that list from
 * whichever side has more entries. Request gives typed access to it, and each Accept overload
 * dispatches to a visitor either this diff or one of the two collections.
 */
using System;
using Vector.ODXToolset.ODX220Model;
namespace Vector.DiffModel220
{
    public class RequestCollectionDiff : OdxElementDiff, IDiffElement
    {
        
        public DiffList<OdxElementDiff> Request
        {
            // A null map, a missing key or a value of another type all produce null here instead
            // of an exception.
            get { IDiffElement d = null; if (mProperties != null) { mProperties.TryGetValue("RequestCollection", out d); } return d as DiffList<OdxElementDiff>; }
            set { mProperties["RequestCollection"] = value; }
        }
        public new VRequestCollection Left { get { return mLeft as VRequestCollection; } set { mLeft = value; } }
        public new VRequestCollection Right { get { return mRight as VRequestCollection; } set { mRight = value; } }
        
        public RequestCollectionDiff(VRequestCollection left, VRequestCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Two sides of 1 and 3 entries give size 3; a lone side gives its count; two null
            // sides give 0.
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
            mProperties["RequestCollection"] = new DiffList<OdxElementDiff>(size);
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitRequestCollection(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                // Only Added selects the right collection; Unknown and every other result pass the
                // left one.
                visitor.VisitRequestCollection(Right);
            }
            else
            {
                visitor.VisitRequestCollection(Left);
            }
        }
        
        /// <summary>
        /// Without an explicit result the diff starts as Unknown.
        /// </summary>
        public RequestCollectionDiff(VRequestCollection left, VRequestCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private RequestCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
