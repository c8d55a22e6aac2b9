/*
 * Wraps one ident value in a qualified element and passes it through CloneChild when the element
 * is cloned.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element OWN-IDENT.
    /// </summary>
    public class VOwnIdent : VQualified
    {
        protected VIdentValue mIdentValue;

        public VOwnIdent(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VIdentValue GetIdentValue() { return mIdentValue; }
        public void SetIdentValue(VIdentValue iIdentValue) { mIdentValue = iIdentValue; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOwnIdent(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // When the ident value is a VOdxElement, the copy takes this clone as parent; a null
            // value stays null.
            mIdentValue = CloneChild(mIdentValue);
        }
    }
}
