/*
 * Structure element that adds a visibility flag. The constructor sets the flag to true, so a new
 * structure reads as visible until IsVisible(false) is called. IsVisible is overloaded as both
 * getter and setter.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element STRUCTURE.
    /// </summary>
    public class VStructure : VBasicStructure
    {
        protected bool mIsVisible;

        public VStructure(VOdxElement iParent)
            : base(iParent)
        {
            mIsVisible = true;
        }

        public bool IsVisible() { return mIsVisible; }
        public void IsVisible(bool iVisible) { mIsVisible = iVisible; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStructure(this); }
    }
}
