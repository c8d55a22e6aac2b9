/*
 * State chart element holding a semantic string and a short-name link to its start state, both
 * null until set. During cloning only the start-state link goes through CloneChild, after the base
 * step; the semantic string is not touched here.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element STATE-CHART.
    /// </summary>
    public class VStateChart : VQualified
    {
        protected string mSemantic;
        protected VStateLink mStartStateSnref;

        public VStateChart(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public VStateLink GetStartStateSnref() { return mStartStateSnref; }
        public void SetStartStateSnref(VStateLink iStartStateSnref) { mStartStateSnref = iStartStateSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStateChart(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mStartStateSnref = CloneChild(mStartStateSnref);
        }
    }
}
