/*
 * Models a FUNCTION-AL-GROUP layer in the layer hierarchy. It adds no state of its own and routes
 * visitors to VisitFunctionalGroup.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// FUNCTIONAL-GROUP diagnostic layer.
    /// </summary>
    public class VFunctionalGroup : VHierarchyElement
    {
        public VFunctionalGroup(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionalGroup(this); }
    }
}
