/*
 * Typed diff node for a pair of VEcuSharedData elements, built on DiagLayerDiff. This class only
 * narrows Left and Right to VEcuSharedData and dispatches the two visitor kinds.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ecu shared data
    /// </summary>
    public class EcuSharedDataDiff : DiagLayerDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast in the getter yields null for a null field and for any object that is not a
        /// VEcuSharedData.
        /// </summary>
        public new VEcuSharedData Left
        {
            get { return mLeft as VEcuSharedData; }
            set { mLeft = value; }
        }

        public new VEcuSharedData Right
        {
            get { return mRight as VEcuSharedData; }
            set { mRight = value; }
        }

        public EcuSharedDataDiff(VEcuSharedData left, VEcuSharedData right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EcuSharedDataDiff(VEcuSharedData left, VEcuSharedData right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuSharedDataDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuSharedData(this);
        }

        /// <summary>
        /// The visitor receives Right when the result is Added and Left for any other result; that
        /// Left may be null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuSharedData(Right);
            }
            else
            {
                visitor.VisitEcuSharedData(Left);
            }
        }
    }
}
