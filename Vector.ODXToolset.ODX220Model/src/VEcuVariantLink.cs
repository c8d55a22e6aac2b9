/*
 * Holds a reference to a variant as an ILink, null until SetLink runs and tested by HasLink. On
 * cloning, the base step runs first and the link then goes through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a ECU-VARIANT, held as an ODXLINK or SNREF.
    /// </summary>
    public class VEcuVariantLink : VOdxElement
    {
        protected ILink mLink;

        public VEcuVariantLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public ILink GetLink() { return mLink; }
        public void SetLink(ILink iLink) { mLink = iLink; }
        public bool HasLink() { return mLink != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuVariantLink(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mLink = CloneChild(mLink);
        }
    }
}
