/*
 * Wraps a left and a right min max length type on a DiagCodedTypeDiff base, exposes them as
 * VMinMaxLengthType, and routes itself or one side to the matching visitor method.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for min max length type
    /// </summary>
    public class MinMaxLengthTypeDiff : DiagCodedTypeDiff, IDiffElement
    {
        /// <summary>
        /// This hides the inherited Left, and the result is null if mLeft is not a
        /// VMinMaxLengthType.
        /// </summary>
        public new VMinMaxLengthType Left
        {
            get { return mLeft as VMinMaxLengthType; }
            set { mLeft = value; }
        }

        public new VMinMaxLengthType Right
        {
            get { return mRight as VMinMaxLengthType; }
            set { mRight = value; }
        }

        public MinMaxLengthTypeDiff(VMinMaxLengthType left, VMinMaxLengthType right, DiffResult result)
            : base(left, right, result)
        {
        }

        public MinMaxLengthTypeDiff(VMinMaxLengthType left, VMinMaxLengthType right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private, and sets both sides to null with an Unknown result.
        /// </summary>
        private MinMaxLengthTypeDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMinMaxLengthType(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added hands Right to the element visitor, and any other result hands Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitMinMaxLengthType(Right);
            }
            else
            {
                visitor.VisitMinMaxLengthType(Left);
            }
        }
    }
}
