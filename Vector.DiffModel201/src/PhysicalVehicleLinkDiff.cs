/*
 * Pairs a left and a right VPhysicalVehicleLink with a DiffResult on top of QualifiedDiff. Its two
 * Accept overloads send a diff-model visitor the whole diff, and send an element visitor only one
 * side, chosen by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for physical vehicle link
    /// </summary>
    public class PhysicalVehicleLinkDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left; the getter casts mLeft with as, so it yields null when the stored
        /// object is not a VPhysicalVehicleLink, while the setter stores any value unchecked.
        /// </summary>
        public new VPhysicalVehicleLink Left
        {
            get { return mLeft as VPhysicalVehicleLink; }
            set { mLeft = value; }
        }

        public new VPhysicalVehicleLink Right
        {
            get { return mRight as VPhysicalVehicleLink; }
            set { mRight = value; }
        }

        public PhysicalVehicleLinkDiff(VPhysicalVehicleLink left, VPhysicalVehicleLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public PhysicalVehicleLinkDiff(VPhysicalVehicleLink left, VPhysicalVehicleLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PhysicalVehicleLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysicalVehicleLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; every other result, including Unknown, passes Left, which
            // is null if the left side was never set.
            if (Result == DiffResult.Added)
            {
                visitor.VisitPhysicalVehicleLink(Right);
            }
            else
            {
                visitor.VisitPhysicalVehicleLink(Left);
            }
        }
    }
}
