using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff element for <see cref="VBaseValue"/>
    /// </summary>
    public abstract class BaseValueDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Left VBaseValue-element.
        /// </summary>
        public VBaseValue Left
        {
            // Typed view of mLeft through an "as" cast. It yields null when the element is missing
            // or is not a VBaseValue.
            get { return mLeft as VBaseValue; }
            set { mLeft = value; }
        }
        /// <summary>
        /// Right VBaseValue-element.
        /// </summary>
        public VBaseValue Right
        {
            // Same rule as Left, reading mRight.
            get { return mRight as VBaseValue; }
            set { mRight = value; }
        }
        /// <summary> 
        /// Creates a new BaseValueDiff.
        /// </summary>
        /// <param name="left"> The left VBaseValue being compared. </param>
        /// <param name="right"> The right VBaseValue being compared. </param>
        /// <param name="result"> The semantic DiffResult of the comparison. </param>
        public BaseValueDiff(VBaseValue left, VBaseValue right, DiffResult result)
            : base(left, right, result)
        {
        }
        /// <summary> 
        /// Creates a new BaseValueDiff.
        /// </summary>
        /// <param name="left"> The left VBaseValue being compared. </param>
        /// <param name="right"> The right VBaseValue being compared. </param>
        public BaseValueDiff(VBaseValue left, VBaseValue right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Usable only within this class. It gives a diff with both sides null and the result
        /// Unknown.
        /// </summary>
        private BaseValueDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


    }
}
