/*
 * Holds the SDG data of a UNIT-SPEC in one collection owned by the element.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element UNIT-SPEC.
    /// </summary>
    public class VUnitSpec : VOdxElement
    {
        protected VSdgCollection mSdgCollection;

        public VUnitSpec(VOdxElement iParent)
            : base(iParent)
        {
            // Built in the constructor with this element as parent, so SdgCollection has a list to
            // return from the start.
            mSdgCollection = new VSdgCollection(this);
        }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitUnitSpec(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // The copy gets the collection returned by CloneChild in place of the source's.
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
