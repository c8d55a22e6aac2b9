/*
 * Holds one IDENT-DESC as three references: to a diag-comm, an ident interface and an out-param
 * interface. Each reference is null until its setter runs, and all three pass through CloneChild
 * when the element is copied. Accept routes visitors to VisitIdentDesc.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element IDENT-DESC.
    /// </summary>
    public class VIdentDesc : VOdxElement
    {
        protected VDiagCommLink mDiagCommSnref;
        protected VIdentIfLink mIdentIfSnref;
        /// <summary>
        /// This field uses the same VOutParamIfLink type that VFunctionOutParam stores under the
        /// name mOutParamIfSnref.
        /// </summary>
        protected VOutParamIfLink mOutParamIfLink;

        public VIdentDesc(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDiagCommLink GetDiagCommSnref() { return mDiagCommSnref; }
        public void SetDiagCommSnref(VDiagCommLink iDiagCommSnref) { mDiagCommSnref = iDiagCommSnref; }

        public VIdentIfLink GetIdentIfSnref() { return mIdentIfSnref; }
        public void SetIdentIfSnref(VIdentIfLink iIdentIfSnref) { mIdentIfSnref = iIdentIfSnref; }

        public VOutParamIfLink GetOutParamIfLink() { return mOutParamIfLink; }
        public void SetOutParamIfLink(VOutParamIfLink iOutParamIfLink) { mOutParamIfLink = iOutParamIfLink; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitIdentDesc(this); }

        /// <summary>
        /// Base children first, then each reference is replaced by its clone, so the copy gets the
        /// objects that CloneChild returns.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCommSnref = CloneChild(mDiagCommSnref);
            mIdentIfSnref = CloneChild(mIdentIfSnref);
            mOutParamIfLink = CloneChild(mOutParamIfLink);
        }
    }
}
