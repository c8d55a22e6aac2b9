/*
 * Typed diff node for a pair of VEcuProxyLink elements, derived from OdxElementDiff. It keeps both
 * sides in the base fields, exposes them as VEcuProxyLink, and routes visitors.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ecu proxy link
    /// </summary>
    public class EcuProxyLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Because of the as-cast, a stored object that is not a VEcuProxyLink reads back as null.
        /// </summary>
        public new VEcuProxyLink Left
        {
            get { return mLeft as VEcuProxyLink; }
            set { mLeft = value; }
        }

        public new VEcuProxyLink Right
        {
            get { return mRight as VEcuProxyLink; }
            set { mRight = value; }
        }

        public EcuProxyLinkDiff(VEcuProxyLink left, VEcuProxyLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EcuProxyLinkDiff(VEcuProxyLink left, VEcuProxyLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuProxyLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuProxyLink(this);
        }

        /// <summary>
        /// Only Added selects Right; every other result, Unknown included, selects Left, so a null
        /// left can reach the visitor.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuProxyLink(Right);
            }
            else
            {
                visitor.VisitEcuProxyLink(Left);
            }
        }
    }
}
