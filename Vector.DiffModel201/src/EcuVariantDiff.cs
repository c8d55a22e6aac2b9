/*
 * Typed diff node for a pair of VEcuVariant elements, built on DiagLayerDiff. It narrows both
 * sides to VEcuVariant and dispatches the two visitor kinds without adding state.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ecu variant
    /// </summary>
    public class EcuVariantDiff : DiagLayerDiff, IDiffElement
    {
        /// <summary>
        /// Thanks to the as-cast, the getter returns null when the field holds something other than
        /// a VEcuVariant.
        /// </summary>
        public new VEcuVariant Left
        {
            get { return mLeft as VEcuVariant; }
            set { mLeft = value; }
        }

        public new VEcuVariant Right
        {
            get { return mRight as VEcuVariant; }
            set { mRight = value; }
        }

        public EcuVariantDiff(VEcuVariant left, VEcuVariant right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EcuVariantDiff(VEcuVariant left, VEcuVariant right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuVariantDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuVariant(this);
        }

        /// <summary>
        /// Added passes Right; every other result passes Left, so a diff with only a right side and
        /// a non-Added result hands the visitor null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuVariant(Right);
            }
            else
            {
                visitor.VisitEcuVariant(Left);
            }
        }
    }
}
