/*
 * Pairs a left and a right table link collection into a diff node whose item diffs are stored in
 * the shared property map. The constructor sizes an empty item list from the two collections, and
 * TableLink reads or replaces that entry. Accept hands the visitor either this node or one of the
 * two collections.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two table link collections; the item diffs are kept under the key
    /// "TableLinkCollection".
    /// </summary>
    public class TableLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> TableLink
        {
            get
            {
                // Stays null when the map is absent, the key is missing or the stored value is
                // another type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("TableLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["TableLinkCollection"] = value; }
        }

        /// <summary>
        /// Hides the base Left with a typed view, which is null if mLeft holds another element
        /// type.
        /// </summary>
        public new VTableLinkCollection Left
        {
            get { return mLeft as VTableLinkCollection; }
            set { mLeft = value; }
        }

        public new VTableLinkCollection Right
        {
            get { return mRight as VTableLinkCollection; }
            set { mRight = value; }
        }

        public TableLinkCollectionDiff(VTableLinkCollection left, VTableLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                // The larger count sets the list capacity: left 3 and right 5 give 5; one null
                // side uses the other's count, and both null give 0.
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["TableLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public TableLinkCollectionDiff(VTableLinkCollection left, VTableLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private TableLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result visits the right collection; every other result visits the left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitTableLinkCollection(Right);
            }
            else
            {
                visitor.VisitTableLinkCollection(Left);
            }
        }
    }
}
