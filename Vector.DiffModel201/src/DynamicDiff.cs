/*
 * Wraps two VDynamic values with a DiffResult on a PositionableParamDiff base, and forwards to
 * visitors either the diff or the one side chosen by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for dynamic
    /// </summary>
    public class DynamicDiff : PositionableParamDiff, IDiffElement
    {
        /// <summary>
        /// Typed view over mLeft; null when the stored object is not a VDynamic.
        /// </summary>
        public new VDynamic Left
        {
            get { return mLeft as VDynamic; }
            set { mLeft = value; }
        }

        public new VDynamic Right
        {
            get { return mRight as VDynamic; }
            set { mRight = value; }
        }

        public DynamicDiff(VDynamic left, VDynamic right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown.
        /// </summary>
        public DynamicDiff(VDynamic left, VDynamic right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DynamicDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynamic(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right for Added, Left for every other result, including Unknown, even when Left is
            // null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynamic(Right);
            }
            else
            {
                visitor.VisitDynamic(Left);
            }
        }
    }
}
