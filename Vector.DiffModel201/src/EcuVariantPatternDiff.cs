/*
 * Typed diff node for a pair of VEcuVariantPattern elements, derived from OdxElementDiff. It keeps
 * both sides in the base fields, exposes them as VEcuVariantPattern, and routes the two visitor
 * kinds, choosing which element to hand over by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ecu variant pattern
    /// </summary>
    public class EcuVariantPatternDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast makes the getter return null for any stored object that is not a
        /// VEcuVariantPattern.
        /// </summary>
        public new VEcuVariantPattern Left
        {
            get { return mLeft as VEcuVariantPattern; }
            set { mLeft = value; }
        }

        public new VEcuVariantPattern Right
        {
            get { return mRight as VEcuVariantPattern; }
            set { mRight = value; }
        }

        public EcuVariantPatternDiff(VEcuVariantPattern left, VEcuVariantPattern right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EcuVariantPatternDiff(VEcuVariantPattern left, VEcuVariantPattern right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuVariantPatternDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuVariantPattern(this);
        }

        /// <summary>
        /// Only an Added result hands over Right; every other result hands over Left, which can be
        /// null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuVariantPattern(Right);
            }
            else
            {
                visitor.VisitEcuVariantPattern(Left);
            }
        }
    }
}
