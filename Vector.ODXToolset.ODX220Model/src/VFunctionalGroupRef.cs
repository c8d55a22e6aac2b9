/*
 * Models a FUNCTIONAL-GROUP-REF as a parent reference. It adds no state to VParentRef and only
 * routes visitors to VisitFunctionalGroupRef.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element FUNCTIONAL-GROUP-REF.
    /// </summary>
    public class VFunctionalGroupRef : VParentRef
    {
        public VFunctionalGroupRef(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionalGroupRef(this); }
    }
}
