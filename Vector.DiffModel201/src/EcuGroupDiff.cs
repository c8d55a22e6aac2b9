/*
 * Wraps two VEcuGroup values with a DiffResult on a QualifiedDiff base, and hands visitors either
 * the diff or the side selected by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ecu group
    /// </summary>
    public class EcuGroupDiff : QualifiedDiff, IDiffElement
    {
        public new VEcuGroup Left
        {
            get { return mLeft as VEcuGroup; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Typed view over mRight; null for any stored object that is not a VEcuGroup.
        /// </summary>
        public new VEcuGroup Right
        {
            get { return mRight as VEcuGroup; }
            set { mRight = value; }
        }

        public EcuGroupDiff(VEcuGroup left, VEcuGroup right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EcuGroupDiff(VEcuGroup left, VEcuGroup right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private; used only inside the class, it yields both sides null and the result Unknown.
        /// </summary>
        private EcuGroupDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuGroup(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right only for Added; Left for any other result.
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuGroup(Right);
            }
            else
            {
                visitor.VisitEcuGroup(Left);
            }
        }
    }
}
