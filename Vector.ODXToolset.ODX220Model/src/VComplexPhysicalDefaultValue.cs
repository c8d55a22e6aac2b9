/*
 * Holds a complex physical default value as a node under its parent, and when visited it calls the
 * visitor's method for this element.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPLEX-PHYSICAL-DEFAULT-VALUE.
    /// </summary>
    public class VComplexPhysicalDefaultValue : VOdxElement
    {
        public VComplexPhysicalDefaultValue(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComplexPhysicalDefaultValue(this); }
    }
}
