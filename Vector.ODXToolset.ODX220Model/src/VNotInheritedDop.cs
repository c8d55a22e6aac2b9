/*
 * NOT-INHERITED-DOP element with no fields of its own; it adds only visitor dispatch to
 * VOdxElement.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element NOT-INHERITED-DOP.
    /// </summary>
    public class VNotInheritedDop : VOdxElement
    {
        public VNotInheritedDop(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNotInheritedDop(this); }
    }
}
