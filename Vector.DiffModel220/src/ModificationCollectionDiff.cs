/*
 * Records how a left and a right modification collection differ, under a given diff result. The
 * constructor builds a list for the per-item diffs from the sizes of the present sides and stores
 * it in the inherited property map under "ModificationCollection". The Modification property reads
 * and writes that same entry. Accept dispatches either this diff or one of its two collections to
 * a visitor.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ModificationCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> Modification
        {
            get
            {
                // Left null if the map is null or holds no matching DiffList<OdxElementDiff> under
                // the key, so callers can receive null.
                IDiffElement lModification = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("ModificationCollection", out lModification);
                }
                return lModification as DiffList<OdxElementDiff>;
            }
            set
            {
                this.mProperties["ModificationCollection"] = value;

            }
        }

        public Vector.ODXToolset.ODX220Model.VModificationCollection Left
        {
            get { return this.mLeft as Vector.ODXToolset.ODX220Model.VModificationCollection; }
            set { this.mLeft = (VOdxElement)value; }
        }

        public Vector.ODXToolset.ODX220Model.VModificationCollection Right
        {
            get { return this.mRight as Vector.ODXToolset.ODX220Model.VModificationCollection; }
            set { this.mRight = (VOdxElement)value; }
        }

        public ModificationCollectionDiff(VModificationCollection left, VModificationCollection right, DiffResult result) : base(left, right, result)
        {
            // Worked example: left 4 and right 1 gives 4, only left with 3 gives 3, and both null
            // gives 0.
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

            mProperties["ModificationCollection"] = new DiffList<OdxElementDiff>(lCollectionCount);
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitModificationCollection(this);
        }
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // An Added result routes the right collection to the visitor; all other results route
            // the left one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitModificationCollection(this.Right);
            }
            else
            {
                visitor.VisitModificationCollection(this.Left);
            }
        }
        #region Constructors
        /// <summary>
        /// Defaults the result to Unknown.
        /// </summary>
        public ModificationCollectionDiff(VModificationCollection left, VModificationCollection right) : this(left, right, DiffResult.Unknown) { }
        private ModificationCollectionDiff() : this(null, null, DiffResult.Unknown) { }
        #endregion
    }
}
