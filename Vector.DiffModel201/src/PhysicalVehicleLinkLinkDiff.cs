/*
 * Holds the left and right VPhysicalVehicleLinkLink of a comparison plus their DiffResult on top
 * of OdxElementDiff. Diff-model visitors receive the diff itself, and element visitors receive the
 * single side that the result selects.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for physical vehicle link link
    /// </summary>
    public class PhysicalVehicleLinkLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left; because the getter reads mLeft through as, a stored object of
        /// another type reads back as null here but stays visible through the base property.
        /// </summary>
        public new VPhysicalVehicleLinkLink Left
        {
            get { return mLeft as VPhysicalVehicleLinkLink; }
            set { mLeft = value; }
        }

        public new VPhysicalVehicleLinkLink Right
        {
            get { return mRight as VPhysicalVehicleLinkLink; }
            set { mRight = value; }
        }

        public PhysicalVehicleLinkLinkDiff(VPhysicalVehicleLinkLink left, VPhysicalVehicleLinkLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public PhysicalVehicleLinkLinkDiff(VPhysicalVehicleLinkLink left, VPhysicalVehicleLinkLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Callable only from inside the class; it produces a diff with both sides null and an
        /// Unknown result.
        /// </summary>
        private PhysicalVehicleLinkLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysicalVehicleLinkLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added routes Right to the visitor; any other result, Unknown included, routes Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitPhysicalVehicleLinkLink(Right);
            }
            else
            {
                visitor.VisitPhysicalVehicleLinkLink(Left);
            }
        }
    }
}
