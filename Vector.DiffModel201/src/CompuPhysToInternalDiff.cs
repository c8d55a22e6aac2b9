/*
 * Pairs a left and a right VCompuPhysToInternal with a DiffResult. It hands the whole diff to the
 * diff visitor, and hands one side to the element visitor, using Right only when the result is
 * Added.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for compu phys to internal
    /// </summary>
    public class CompuPhysToInternalDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Reads the inherited mLeft through an as cast, so any other stored type reads back as
        /// null.
        /// </summary>
        public new VCompuPhysToInternal Left
        {
            get { return mLeft as VCompuPhysToInternal; }
            set { mLeft = value; }
        }

        public new VCompuPhysToInternal Right
        {
            get { return mRight as VCompuPhysToInternal; }
            set { mRight = value; }
        }

        public CompuPhysToInternalDiff(VCompuPhysToInternal left, VCompuPhysToInternal right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The result starts as DiffResult.Unknown when the caller does not supply one.
        /// </summary>
        public CompuPhysToInternalDiff(VCompuPhysToInternal left, VCompuPhysToInternal right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CompuPhysToInternalDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompuPhysToInternal(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; every other result, Unknown included, visits Left, even when
            // Left is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompuPhysToInternal(Right);
            }
            else
            {
                visitor.VisitCompuPhysToInternal(Left);
            }
        }
    }
}
