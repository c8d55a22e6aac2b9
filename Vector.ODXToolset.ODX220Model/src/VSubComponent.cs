/*
 * Sub-component element that adds only a semantic string, which is null until set and has no Has
 * or Reset pair, alongside its visitor dispatch.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SUB-COMPONENT.
    /// </summary>
    public class VSubComponent : VQualified
    {
        protected string mSemantic;

        public VSubComponent(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSubComponent(this); }
    }
}
