/*
 * Models a VARIABLE-GROUP with no state of its own beyond VQualified; Accept dispatches to
 * VisitVariableGroup.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element VARIABLE-GROUP.
    /// </summary>
    public class VVariableGroup : VQualified
    {
        public VVariableGroup(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVariableGroup(this); }
    }
}
