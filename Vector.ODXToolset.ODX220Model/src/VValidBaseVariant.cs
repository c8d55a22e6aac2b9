/*
 * Ties a VALID-BASE-VARIANT to a short-name reference to one base variant and to an owned list of
 * ECU variant links. The list exists from construction and is reachable only through its accessor.
 * The base variant reference starts null until set. CloneChildren clones both after the base
 * class.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element VALID-BASE-VARIANT.
    /// </summary>
    public class VValidBaseVariant : VOdxElement
    {
        protected VEcuVariantLinkCollection mEcuVariantLinkCollection;
        protected VBaseVariantLink mBaseVariantSnref;

        public VValidBaseVariant(VOdxElement iParent)
            : base(iParent)
        {
            // Made here so that EcuVariantLinkCollection never returns null on a new element;
            // callers add links to it directly.
            mEcuVariantLinkCollection = new VEcuVariantLinkCollection(this);
        }

        public VEcuVariantLinkCollection EcuVariantLinkCollection() { return mEcuVariantLinkCollection; }

        public VBaseVariantLink GetBaseVariantSnref() { return mBaseVariantSnref; }
        public void SetBaseVariantSnref(VBaseVariantLink iBaseVariantSnref) { mBaseVariantSnref = iBaseVariantSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitValidBaseVariant(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mEcuVariantLinkCollection = CloneChild(mEcuVariantLinkCollection);
            // Cloned after the list; when no base variant reference was set, the null field goes
            // to CloneChild as is.
            mBaseVariantSnref = CloneChild(mBaseVariantSnref);
        }
    }
}
