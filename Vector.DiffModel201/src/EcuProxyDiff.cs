/*
 * Typed diff node for a pair of VEcuProxy elements on top of QualifiedDiff. It narrows both sides
 * to VEcuProxy and sends visitors either to this diff or to one of the compared elements.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ecu proxy
    /// </summary>
    public class EcuProxyDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Reads the shared base field through as, so anything that is not a VEcuProxy comes back
        /// as null.
        /// </summary>
        public new VEcuProxy Left
        {
            get { return mLeft as VEcuProxy; }
            set { mLeft = value; }
        }

        public new VEcuProxy Right
        {
            get { return mRight as VEcuProxy; }
            set { mRight = value; }
        }

        public EcuProxyDiff(VEcuProxy left, VEcuProxy right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EcuProxyDiff(VEcuProxy left, VEcuProxy right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Leaves both sides null and the result Unknown; because it is private, only code inside
        /// this class can call it directly.
        /// </summary>
        private EcuProxyDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuProxy(this);
        }

        /// <summary>
        /// Right is chosen only for Added; Left is chosen for every other result.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuProxy(Right);
            }
            else
            {
                visitor.VisitEcuProxy(Left);
            }
        }
    }
}
