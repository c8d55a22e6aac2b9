/*
 * Diff of two VValue parameters, built on PositionableParamDiff, that also answers the
 * IOutParamIfDiff queries. Callers holding the interface can tell by these answers that this is a
 * value rather than an output parameter, and can obtain it typed without a cast. Visitor dispatch
 * follows the Added-means-right rule of the other diffs.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for value
    /// </summary>
    public class ValueDiff : PositionableParamDiff, IOutParamIfDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left. The as cast returns null for a null mLeft or one of another type.
        /// </summary>
        public new VValue Left
        {
            get { return mLeft as VValue; }
            set { mLeft = value; }
        }

        public new VValue Right
        {
            get { return mRight as VValue; }
            set { mRight = value; }
        }

        public ValueDiff(VValue left, VValue right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ValueDiff(VValue left, VValue right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ValueDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitValue(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right, and every other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitValue(Right);
            }
            else
            {
                visitor.VisitValue(Left);
            }
        }

        /// <summary>
        /// Always false here, which is consistent with GetAsOutputParam returning null.
        /// </summary>
        public bool IsOutputParam()
        {
            return false;
        }

        public OutputParamDiff GetAsOutputParam()
        {
            return null;
        }

        /// <summary>
        /// Always true, and GetAsValue returns this same instance.
        /// </summary>
        public bool IsValue()
        {
            return true;
        }

        public ValueDiff GetAsValue()
        {
            return this;
        }
    }
}
