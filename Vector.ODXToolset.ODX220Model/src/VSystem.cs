/*
 * Positionable parameter that adds a sysparam string and a data-object-property link, both null
 * until set. Cloning runs the base step and then passes only the link through CloneChild; the
 * string is not touched here.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SYSTEM.
    /// </summary>
    public class VSystem : VPositionableParam
    {
        protected VDataObjectPropLink mDataObjectPropLink;
        protected string mSysparam;

        public VSystem(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDataObjectPropLink GetDataObjectPropLink() { return mDataObjectPropLink; }
        public void SetDataObjectPropLink(VDataObjectPropLink iDataObjectPropLink) { mDataObjectPropLink = iDataObjectPropLink; }

        public string GetSysparam() { return mSysparam; }
        public void SetSysparam(string iSysparam) { mSysparam = iSysparam; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSystem(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDataObjectPropLink = CloneChild(mDataObjectPropLink);
        }
    }
}
