/*
 * Models a TABLE-STRUCT parameter that points at a table key through one owned VTableKeyLink.
 * Accept dispatches to VisitTableStruct, and CloneChildren clones the key link after the base
 * class has cloned its own children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element TABLE-STRUCT.
    /// </summary>
    public class VTableStruct : VPositionableParam
    {
        protected VTableKeyLink mTableKeyLink;

        public VTableStruct(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VTableKeyLink GetTableKeyLink() { return mTableKeyLink; }
        public void SetTableKeyLink(VTableKeyLink iTableKeyLink) { mTableKeyLink = iTableKeyLink; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableStruct(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // The copy receives the link returned by CloneChild, not the source's instance.
            mTableKeyLink = CloneChild(mTableKeyLink);
        }
    }
}
