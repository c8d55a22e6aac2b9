/*
 * Wraps one reference to a TABLE as an ILink held as an owned child. The link is set from outside,
 * and CloneChildren gives each copy its own cloned link after the base cloning.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a TABLE, held as an ODXLINK or SNREF.
    /// </summary>
    public class VTableLink : VOdxElement
    {
        /// <summary>
        /// Null until SetLink is called.
        /// </summary>
        protected ILink mLink;

        public VTableLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public ILink GetLink() { return mLink; }
        public void SetLink(ILink iLink) { mLink = iLink; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableLink(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mLink = CloneChild(mLink);
        }
    }
}
