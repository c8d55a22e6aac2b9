/*
 * Models an EXTERNAL-DOC element holding one href string, which is stored as given without checks;
 * the class overrides only Accept.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element EXTERNAL-DOC.
    /// </summary>
    public class VExternalDoc : VOdxElement
    {
        protected string mHref;

        public VExternalDoc(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetHref() { return mHref; }
        public void SetHref(string iHref) { mHref = iHref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitExternalDoc(this); }
    }
}
