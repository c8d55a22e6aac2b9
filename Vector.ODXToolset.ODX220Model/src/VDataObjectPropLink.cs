/*
 * Wraps a reference to a data object property and tells which kind of link it holds.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a DATA-OBJECT-PROP, held as an ODXLINK or SNREF.
    /// </summary>
    public class VDataObjectPropLink : VOdxElement, IDataObjectPropLinkStructureLinkChoice
    {
        protected ILink mLink;

        public VDataObjectPropLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public ILink GetLink() { return mLink; }
        public void SetLink(ILink iLink) { mLink = iLink; }

        /// <summary>
        /// This is a type test on the stored link. A VOdxlink makes this method true and a VSnref
        /// makes IsDataObjectPropSnref true. A null or any other ILink makes both false.
        /// </summary>
        public bool IsDataObjectPropRef() { return mLink is VOdxlink; }

        public bool IsDataObjectPropSnref() { return mLink is VSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDataObjectPropLink(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mLink = CloneChild(mLink);
        }
    }
}
