/*
 * Typed diff node for a pair of VEcuSharedDataLink elements, derived from OdxElementDiff. It adds
 * no fields and no comparison logic: it narrows both sides to VEcuSharedDataLink and routes
 * visitors either to itself or to one element.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ecu shared data link
    /// </summary>
    public class EcuSharedDataLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter uses as, so a base-level value of another type reads back as null.
        /// </summary>
        public new VEcuSharedDataLink Left
        {
            get { return mLeft as VEcuSharedDataLink; }
            set { mLeft = value; }
        }

        public new VEcuSharedDataLink Right
        {
            get { return mRight as VEcuSharedDataLink; }
            set { mRight = value; }
        }

        public EcuSharedDataLinkDiff(VEcuSharedDataLink left, VEcuSharedDataLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EcuSharedDataLinkDiff(VEcuSharedDataLink left, VEcuSharedDataLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Sets both sides to null and the result to Unknown; being private, it can be called
        /// directly only from inside this class.
        /// </summary>
        private EcuSharedDataLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuSharedDataLink(this);
        }

        /// <summary>
        /// Added selects Right and every other result selects Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuSharedDataLink(Right);
            }
            else
            {
                visitor.VisitEcuSharedDataLink(Left);
            }
        }
    }
}
