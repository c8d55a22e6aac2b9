/*
 * A qualified CASE element that holds a lower limit, an upper limit and a link to a structure.
 * Each is a nullable child reference with a plain get and set, and none has a Has check.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element CASE.
    /// </summary>
    public class VCase : VQualified
    {
        protected VLimit mLowerLimit;
        protected VStructureLink mStructureLink;
        protected VLimit mUpperLimit;

        public VCase(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VLimit GetLowerLimit() { return mLowerLimit; }
        public void SetLowerLimit(VLimit iLowerLimit) { mLowerLimit = iLowerLimit; }

        public VStructureLink GetStructureLink() { return mStructureLink; }
        public void SetStructureLink(VStructureLink iStructureLink) { mStructureLink = iStructureLink; }

        public VLimit GetUpperLimit() { return mUpperLimit; }
        public void SetUpperLimit(VLimit iUpperLimit) { mUpperLimit = iUpperLimit; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCase(this); }

        /// <summary>
        /// The base class clones its children first; then each of the three fields is replaced by
        /// what CloneChild returns, in the order lower limit, structure link, upper limit.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mLowerLimit = CloneChild(mLowerLimit);
            mStructureLink = CloneChild(mStructureLink);
            mUpperLimit = CloneChild(mUpperLimit);
        }
    }
}
