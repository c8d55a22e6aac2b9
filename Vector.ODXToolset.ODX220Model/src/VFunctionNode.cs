/*
 * Models a FUNCTION-NODE; all its data comes from VBaseFunctionNode, and this class only directs
 * visitors to VisitFunctionNode.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element FUNCTION-NODE.
    /// </summary>
    public class VFunctionNode : VBaseFunctionNode
    {
        public VFunctionNode(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionNode(this); }
    }
}
