/*
 * Compares two physical vehicle link collections and keeps the per-item diffs as one DiffList in
 * the base property map. The constructor creates the list from the item counts of both sides. The
 * PhysicalVehicleLink property reads or replaces that same entry. Accept gives a visitor either
 * this diff or one of the collections: the right one for added results, the left one for all
 * others.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two physical vehicle link collections; the item diffs are kept under the key
    /// "PhysicalVehicleLinkCollection".
    /// </summary>
    public class PhysicalVehicleLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> PhysicalVehicleLink
        {
            get
            {
                // Null when the map is absent or TryGetValue finds nothing. The as cast also
                // yields null when the entry is not a DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("PhysicalVehicleLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Overwrites the entry written in the constructor under the same key.
            set { mProperties["PhysicalVehicleLinkCollection"] = value; }
        }

        public new VPhysicalVehicleLinkCollection Left
        {
            get { return mLeft as VPhysicalVehicleLinkCollection; }
            set { mLeft = value; }
        }

        public new VPhysicalVehicleLinkCollection Right
        {
            get { return mRight as VPhysicalVehicleLinkCollection; }
            set { mRight = value; }
        }

        public PhysicalVehicleLinkCollectionDiff(VPhysicalVehicleLinkCollection left, VPhysicalVehicleLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Uses the larger count when both sides exist and the one present count otherwise. For
            // example, left 0 and right 3 give 3, and left 4 with a null right gives 4. Two null
            // sides give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Depends on mProperties created by the base constructor. The list is stored after
            // every constructor, including the private one with two null sides.
            mProperties["PhysicalVehicleLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public PhysicalVehicleLinkCollectionDiff(VPhysicalVehicleLinkCollection left, VPhysicalVehicleLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PhysicalVehicleLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysicalVehicleLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added results visit Right. Every other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitPhysicalVehicleLinkCollection(Right);
            }
            else
            {
                visitor.VisitPhysicalVehicleLinkCollection(Left);
            }
        }
    }
}
