/*
 * Points at a COMPARAM-SPEC by holding the target object, which starts null. HasComparamSpec
 * reports whether one is set, and with no CloneChildren override here, the target is not passed
 * through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a COMPARAM-SPEC, held as an ODXLINK or SNREF.
    /// </summary>
    public class VComparamSpecLink : VOdxElement
    {
        protected VComparamSpec mComparamSpec;

        public VComparamSpecLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VComparamSpec GetComparamSpec() { return mComparamSpec; }
        public void SetComparamSpec(VComparamSpec iComparamSpec) { mComparamSpec = iComparamSpec; }
        public bool HasComparamSpec() { return mComparamSpec != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComparamSpecLink(this); }
    }
}
