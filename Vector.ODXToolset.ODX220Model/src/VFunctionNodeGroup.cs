/*
 * Models a FUNCTION-NODE-GROUP. It adds no state to the base function node type and only sends
 * visitors to VisitFunctionNodeGroup.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element FUNCTION-NODE-GROUP.
    /// </summary>
    public class VFunctionNodeGroup : VBaseFunctionNode
    {
        public VFunctionNodeGroup(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionNodeGroup(this); }
    }
}
