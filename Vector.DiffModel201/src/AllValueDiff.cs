/*
 * Pairs a left and right VAllValue with a DiffResult, narrowing the base's stored elements to that
 * type and routing both visitor kinds to their all-value handler. It is the all-value branch of
 * IAllValueDtcValuesChoiceDiff, answering the choice queries for that branch.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for all value
    /// </summary>
    public class AllValueDiff : OdxElementDiff, IAllValueDtcValuesChoiceDiff, IDiffElement
    {
        /// <summary>
        /// Left element to be diffed
        /// </summary>
        new public VAllValue Left
        {
            // The as cast returns null when the stored element is not a VAllValue; the setter
            // stores any value unchecked.
            get { return mLeft as VAllValue; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Right element to be diffed
        /// </summary>
        new public VAllValue Right
        {
            get { return mRight as VAllValue; }
            set { mRight = value; }
        }

        /// <summary>
        /// Result of the diff
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        /// <param name="result">Diff result</param>
        public AllValueDiff(VAllValue left, VAllValue right, DiffResult result)
             : base(left, right, result)
        {
        }

        /// <summary>
        /// Leaves the result as DiffResult.Unknown.
        /// </summary>
        public AllValueDiff(VAllValue left, VAllValue right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private AllValueDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitAllValue(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result visits the right element; every other result, Unknown included,
            // visits the left one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitAllValue(Right as VAllValue);
            }
            else
            {
                visitor.VisitAllValue(Left as VAllValue);
            }
        }

        public bool IsAllValue() // IAllValueDtcValuesChoiceDiff
        {
            return true;
        }

        public AllValueDiff GetAsAllValue()
        {
            return this;
        }

        /// <summary>
        /// The DTC-values side always answers false and null here, so callers should check
        /// IsAllValue or IsDtcValues before using the matching getter.
        /// </summary>
        public bool IsDtcValues() // IAllValueDtcValuesChoiceDiff
        {
            return false;
        }

        public IntCollectionDiff GetAsDtcValues()
        {
            return null;
        }
    }
}
