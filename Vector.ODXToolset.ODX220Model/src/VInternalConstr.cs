/*
 * Holds an INTERNAL-CONSTR as a lower and an upper VLimit, each null until set. The class does not
 * require both limits to exist and does not compare them.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element INTERNAL-CONSTR.
    /// </summary>
    public class VInternalConstr : VOdxElement
    {
        protected VLimit mLowerLimit;
        protected VLimit mUpperLimit;

        public VInternalConstr(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VLimit GetLowerLimit() { return mLowerLimit; }
        public void SetLowerLimit(VLimit iLowerLimit) { mLowerLimit = iLowerLimit; }

        public VLimit GetUpperLimit() { return mUpperLimit; }
        public void SetUpperLimit(VLimit iUpperLimit) { mUpperLimit = iUpperLimit; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitInternalConstr(this); }

        /// <summary>
        /// After the base copy, each limit is replaced by what CloneChild returns for it. A limit
        /// that was null is passed to CloneChild as null.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mLowerLimit = CloneChild(mLowerLimit);
            mUpperLimit = CloneChild(mUpperLimit);
        }
    }
}
