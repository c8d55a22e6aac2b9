/*
 * Represents a complex value as one branch of the simple-or-complex value choice.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPLEX-VALUE.
    /// </summary>
    public class VComplexValue : VBaseValue, ISimpleValueComplexValueChoice
    {
        public VComplexValue(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Callers test IsComplexValue or IsSimpleValue first. The matching getter returns this
        /// object and the other returns null.
        /// </summary>
        public VComplexValue GetAsComplexValue() { return this; }

        public VSimpleValue GetAsSimpleValue() { return null; }

        public bool IsComplexValue() { return true; }

        public bool IsSimpleValue() { return false; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComplexValue(this); }
    }
}
