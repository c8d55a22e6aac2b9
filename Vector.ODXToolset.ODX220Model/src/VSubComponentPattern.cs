/*
 * Sub-component pattern element with no data of its own; it only ties itself to the visitor's
 * VisitSubComponentPattern method.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SUB-COMPONENT-PATTERN.
    /// </summary>
    public class VSubComponentPattern : VOdxElement
    {
        public VSubComponentPattern(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSubComponentPattern(this); }
    }
}
