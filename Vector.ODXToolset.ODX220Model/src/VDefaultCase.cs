/*
 * Models DEFAULT-CASE as a qualified element whose only own content is a link to a structure,
 * which is cloned after the base class's children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DEFAULT-CASE.
    /// </summary>
    public class VDefaultCase : VQualified
    {
        protected VStructureLink mStructureLink;

        public VDefaultCase(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VStructureLink GetStructureLink() { return mStructureLink; }
        public void SetStructureLink(VStructureLink iStructureLink) { mStructureLink = iStructureLink; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDefaultCase(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // base.CloneChildren runs first, so inherited children are handled before the
            // structure link goes through CloneChild. The link is null until SetStructureLink is
            // called.
            mStructureLink = CloneChild(mStructureLink);
        }
    }
}
