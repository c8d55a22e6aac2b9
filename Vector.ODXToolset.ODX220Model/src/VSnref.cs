/*
 * Reference by short name: it stores the target's short name as a string and, through ILink,
 * returns itself from GetAsSnref. Nothing here resolves the name to an element.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SNREF.
    /// </summary>
    public class VSnref : VOdxElement, ILink
    {
        protected string mShortName;

        public VSnref(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetShortName() { return mShortName; }
        public void SetShortName(string iShortName) { mShortName = iShortName; }

        public VSnref GetAsSnref() { return this; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSnref(this); }
    }
}
