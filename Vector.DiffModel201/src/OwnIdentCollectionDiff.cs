/*
 * Compares two own ident collections and stores the per-item diffs as a single DiffList in the
 * base property map. The constructor sizes that list from both sides' item counts. The OwnIdent
 * property reads it back or swaps it out under the same key. Accept gives a visitor either this
 * diff or the left or right collection, depending on whether the result is Added.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two own ident collections; the item diffs are kept under the key
    /// "OwnIdentCollection".
    /// </summary>
    public class OwnIdentCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> OwnIdent
        {
            get
            {
                // The result is null if there is no map, no entry for the key, or an entry of a
                // different type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("OwnIdentCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["OwnIdentCollection"] = value; }
        }

        public new VOwnIdentCollection Left
        {
            get { return mLeft as VOwnIdentCollection; }
            set { mLeft = value; }
        }

        public new VOwnIdentCollection Right
        {
            get { return mRight as VOwnIdentCollection; }
            set { mRight = value; }
        }

        public OwnIdentCollectionDiff(VOwnIdentCollection left, VOwnIdentCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Takes the larger count when both sides exist and the one present count otherwise.
            // For example, 2 left and 2 right items give 2, and a null right with 6 left items
            // gives 6. Both sides null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Writes into the map set up by the base constructor, so this entry exists right after
            // construction.
            mProperties["OwnIdentCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public OwnIdentCollectionDiff(VOwnIdentCollection left, VOwnIdentCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private OwnIdentCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitOwnIdentCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added picks Right. Any other result picks Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitOwnIdentCollection(Right);
            }
            else
            {
                visitor.VisitOwnIdentCollection(Left);
            }
        }
    }
}
