/*
 * Records the diff between two param length info types, typed as VParamLengthInfoType over the
 * base fields, on top of the diag coded type diff. A result can be given or left as Unknown.
 * Accept forwards either the diff or one of the compared types to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for param length info type
    /// </summary>
    public class ParamLengthInfoTypeDiff : DiagCodedTypeDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left, so a caller holding a DiagCodedTypeDiff reference sees the base
        /// property, not this typed one.
        /// </summary>
        public new VParamLengthInfoType Left
        {
            get { return mLeft as VParamLengthInfoType; }
            set { mLeft = value; }
        }

        public new VParamLengthInfoType Right
        {
            get { return mRight as VParamLengthInfoType; }
            set { mRight = value; }
        }

        public ParamLengthInfoTypeDiff(VParamLengthInfoType left, VParamLengthInfoType right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ParamLengthInfoTypeDiff(VParamLengthInfoType left, VParamLengthInfoType right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ParamLengthInfoTypeDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitParamLengthInfoType(this);
        }

        /// <summary>
        /// Right is passed only for Added. Any other result passes Left, which is null when the
        /// diff was built without a left side.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitParamLengthInfoType(Right);
            }
            else
            {
                visitor.VisitParamLengthInfoType(Left);
            }
        }
    }
}
