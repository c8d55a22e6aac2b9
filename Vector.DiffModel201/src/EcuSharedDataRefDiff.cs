/*
 * Typed diff node for a pair of VEcuSharedDataRef elements, built on OdxlinkDiff. It narrows Left
 * and Right to VEcuSharedDataRef and sends visitors either to this diff or to one of the two
 * references, chosen by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ecu shared data ref
    /// </summary>
    public class EcuSharedDataRefDiff : OdxlinkDiff, IDiffElement
    {
        /// <summary>
        /// Reads the base field through as, so an object that is not a VEcuSharedDataRef reads back
        /// as null.
        /// </summary>
        public new VEcuSharedDataRef Left
        {
            get { return mLeft as VEcuSharedDataRef; }
            set { mLeft = value; }
        }

        public new VEcuSharedDataRef Right
        {
            get { return mRight as VEcuSharedDataRef; }
            set { mRight = value; }
        }

        public EcuSharedDataRefDiff(VEcuSharedDataRef left, VEcuSharedDataRef right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EcuSharedDataRefDiff(VEcuSharedDataRef left, VEcuSharedDataRef right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuSharedDataRefDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuSharedDataRef(this);
        }

        /// <summary>
        /// The visitor gets Right only for Added; for every other result, Unknown included, it gets
        /// Left, which may be null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuSharedDataRef(Right);
            }
            else
            {
                visitor.VisitEcuSharedDataRef(Left);
            }
        }
    }
}
