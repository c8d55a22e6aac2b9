/*
 * NOT-INHERITED-TABLE element with no fields of its own; it adds only visitor dispatch to
 * VOdxElement.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element NOT-INHERITED-TABLE.
    /// </summary>
    public class VNotInheritedTable : VOdxElement
    {
        public VNotInheritedTable(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNotInheritedTable(this); }
    }
}
