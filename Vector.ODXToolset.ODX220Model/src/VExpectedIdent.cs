/*
 * Models an EXPECTED-IDENT, a qualified element that owns a list of identification values.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element EXPECTED-IDENT.
    /// </summary>
    public class VExpectedIdent : VQualified
    {
        protected VIdentValueCollection mIdentValueCollection;

        public VExpectedIdent(VOdxElement iParent)
            : base(iParent)
        {
            // The list is created here with this element as its parent, so a new object never
            // hands back null. There is no setter, so callers add to the list rather than replace
            // it.
            mIdentValueCollection = new VIdentValueCollection(this);
        }

        public VIdentValueCollection IdentValueCollection() { return mIdentValueCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitExpectedIdent(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mIdentValueCollection = CloneChild(mIdentValueCollection);
        }
    }
}
