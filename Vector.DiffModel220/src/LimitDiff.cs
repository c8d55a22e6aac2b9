/*
 * Represents the comparison of two VLimit elements: a string sub-diff for BaseMember and an enum
 * sub-diff for the interval type, both kept in the inherited keyed property store. The
 * constructors set the diff state, defaulting to Unknown, and Accept dispatches either this diff
 * or the left or right limit to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// diffs <see cref="VLimit"/>.
    /// </summary>
    public class LimitDiff : OdxElementDiff
    {

        public PrimitiveTypeDiff<string> BaseMember
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("BaseMember", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["BaseMember"] = value;
            }
        }

        /// <summary>
        /// The generic argument is the nested enum VLimit.VIntervalType, so the as-cast succeeds
        /// only for a PrimitiveTypeDiff of exactly that enum type; a string diff stored under the
        /// same key reads as null.
        /// </summary>
        public PrimitiveTypeDiff<VLimit.VIntervalType> IntervalType
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("IntervalType", out result);
                }
                return result as PrimitiveTypeDiff<VLimit.VIntervalType>;
            }
            set
            {
                mProperties["IntervalType"] = value;
            }
        }
        /// <summary>
        /// Both getters return null when the base field is unset or holds another element type.
        /// </summary>
        public VLimit Left { get { return mLeft as VLimit; } set { mLeft = value; } }
        public VLimit Right { get { return mRight as VLimit; } set { mRight = value; } }

        /// <summary>
        /// Creates a new LimitDiff object.
        /// </summary>
        public LimitDiff(VLimit left, VLimit right, DiffResult result)
            : base(left, right, result)
        {

        }

        /// <summary>
        /// Creates a LimitDiff element that has a diff state DiffResult.Unknown
        /// </summary>
        public LimitDiff(VLimit left, VLimit right)
            : this(left, right, DiffResult.Unknown)
        {

        }

        /// <summary>
        /// Builds a diff with both sides null and state Unknown; it is callable only inside this
        /// class.
        /// </summary>
        private LimitDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Accepts an Odx diff model visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLimit(this);
        }

        /// <summary>
        /// Accepts an Odx element visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added picks Right; every other Result picks Left.
            if(Result == DiffResult.Added)
            {
                visitor.VisitLimit(Right);
            }
            else
            {
                visitor.VisitLimit(Left);
            }
        }
    }
}
