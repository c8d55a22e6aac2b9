/*
 * Wraps one ILink that points at a BASE-VARIANT; the link starts null, HasLink reports whether one
 * is set, and cloning passes the link to CloneChild after the base class has cloned its own
 * children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a BASE-VARIANT, held as an ODXLINK or SNREF.
    /// </summary>
    public class VBaseVariantLink : VOdxElement
    {
        protected ILink mLink;

        public VBaseVariantLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public ILink GetLink() { return mLink; }
        public void SetLink(ILink iLink) { mLink = iLink; }
        public bool HasLink() { return mLink != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitBaseVariantLink(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mLink = CloneChild(mLink);
        }
    }
}
